// Stand-in for nsoftware.IPWorks.Http: only the members MelneTro.ThreadManager uses. Get refuses
// without a valid run-time licence, as the unlicensed component does.
using System.ComponentModel;

namespace nsoftware.IPWorks
{
    public enum FirewallTypes { fwNone }
    public enum HttpFollowRedirects { frNever, frAlways }

    public class Firewall
    {
        public int Port { get; set; }
        public FirewallTypes FirewallType { get; set; }
    }

    public class Http : Component
    {
        public Http(IContainer container) { container.Add(this); }
        public string About { get; set; }
        public Firewall Firewall { get; } = new Firewall();
        public HttpFollowRedirects FollowRedirects { get; set; }
        public string TransferredData { get; private set; }

        public void Get(string url)
        {
            Licence.Check("IPWorks Http", null);
        }
    }
}
