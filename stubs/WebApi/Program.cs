// Stand-in for the product's web API and its sign-in service (the server of PelvoTro.WebServiceUtils,
// BaseURI http://localhost/ExWebAPI/), which cannot be had here. Serves http://127.0.0.1:PORT/ExWebAPI/:
// POST oauth/token with the OAuth password grant gives a bearer token to the user it knows; with
// that token, PUT or POST at a path keeps the JSON sent and returns it, and GET returns what was
// kept (404 if nothing). A missing or unknown token gets 401. It stops when its standard input ends.
// Usage: mono WebApi.exe PORT USER PASSWORD
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

static class Program
{
    static void Main(string[] args)
    {
        string prefix = "http://127.0.0.1:" + args[0] + "/ExWebAPI/";
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(() => { Console.In.ReadToEnd(); Environment.Exit(0); }) { IsBackground = true }.Start();
        Console.WriteLine("WebApi stand-in listening on " + prefix);
        var tokens = new HashSet<string>();
        var kept = new Dictionary<string, string>();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.Substring("/ExWebAPI/".Length);
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string auth = request.Headers["Authorization"] ?? "";
            int status = 200;
            string reply;
            if (path == "oauth/token" && request.HttpMethod == "POST")
            {
                var form = HttpUtility.ParseQueryString(body);
                if (form["grant_type"] == "password" && form["username"] == args[1] && form["password"] == args[2])
                {
                    string token = Guid.NewGuid().ToString("N");
                    tokens.Add(token);
                    reply = "{\"access_token\":\"" + token + "\",\"token_type\":\"bearer\",\"expires_in\":86399}";
                }
                else
                {
                    status = 400;
                    reply = "{\"error\":\"invalid_grant\",\"error_description\":\"The user name or password is incorrect.\"}";
                }
            }
            else if (!auth.StartsWith("Bearer ") || !tokens.Contains(auth.Substring(7)))
            {
                status = 401;
                reply = "{\"Message\":\"Authorization has been denied for this request.\"}";
            }
            else if (request.HttpMethod == "PUT" || request.HttpMethod == "POST")
                reply = kept[path] = body;
            else if (!kept.TryGetValue(path, out reply))
            {
                status = 404;
                reply = "{\"Message\":\"No resource was found at " + path + ".\"}";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
