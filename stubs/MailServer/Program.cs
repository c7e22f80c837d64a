// Stand-in for the mail server that the site sends its mail through (Web.config system.net/smtp).
// Mono's SmtpClient ignores the pickup-directory delivery method of the configuration, so this
// small SMTP server on 127.0.0.1 takes each message and writes it, as received, into a folder:
// the mail pickup folder that the tests read.
// Usage: dotnet MailServer.dll PORT FOLDER
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = int.Parse(args[0]);
string folder = Path.GetFullPath(args[1]);
Directory.CreateDirectory(folder);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"mail server stand-in on 127.0.0.1:{port}, writing to {folder}");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)).Start();
}

void Serve(TcpClient client)
{
    using (client)
    using (var stream = client.GetStream())
    using (var reader = new StreamReader(stream, Encoding.ASCII))
    using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
    {
        writer.WriteLine("220 localhost SMTP stand-in");
        string? line;
        var envelope = new StringBuilder();
        while ((line = reader.ReadLine()) != null)
        {
            string verb = line.Split(' ')[0].ToUpperInvariant();
            if (verb == "EHLO" || verb == "HELO") writer.WriteLine("250 localhost");
            else if (verb == "MAIL" || verb == "RCPT") { envelope.AppendLine("X-" + line); writer.WriteLine("250 OK"); }
            else if (verb == "DATA")
            {
                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                var message = new StringBuilder(envelope.ToString());
                while ((line = reader.ReadLine()) != null && line != ".")
                    message.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                File.WriteAllText(Path.Combine(folder, Guid.NewGuid() + ".eml"), message.ToString());
                envelope.Clear();
                writer.WriteLine("250 OK");
            }
            else if (verb == "QUIT") { writer.WriteLine("221 Bye"); break; }
            else if (verb == "RSET" || verb == "NOOP") { envelope.Clear(); writer.WriteLine("250 OK"); }
            else writer.WriteLine("502 Command not implemented");
        }
    }
}
