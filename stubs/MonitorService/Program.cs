// Stand-in for the WebWatchBot monitoring service, another program of the product. The site's
// TcpipClient connects to it on 127.0.0.1 and sends one line per connection, "MESSAGE id" (e.g.
// "WWB_C_CHECKNOW_MSG 12"); this program accepts each line and appends it, as received, to a file
// that the tests read. It does no monitoring.
// Usage: dotnet MonitorService.dll PORT FILE
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = int.Parse(args[0]);
string file = Path.GetFullPath(args[1]);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"monitoring service stand-in on 127.0.0.1:{port}, recording to {file}");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => Record(client)).Start();
}

void Record(TcpClient client)
{
    using (client)
    using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
    {
        string? line;
        while ((line = reader.ReadLine()) != null)
            lock (listener) File.AppendAllText(file, line + "\n");
    }
}
