// Stand-in for the nsoftware IPWorks / IPWorksSSL run-time licence check. There is no licence key
// here, so every component refuses to work, as an unlicensed component does.
using System;

namespace nsoftware
{
    internal static class Licence
    {
        internal static void Check(string component, string runtimeLicense)
        {
            // No key is valid in this stand-in: the check always refuses.
            throw new InvalidOperationException(string.Format(
                "{0}: no valid run-time licence was found{1}.", component,
                string.IsNullOrEmpty(runtimeLicense) ? "" : " for the key given"));
        }
    }
}
