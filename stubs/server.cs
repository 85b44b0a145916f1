// Stand-in for the vendor's site, www.keywordsoft.example, which the program calls. It listens on
// port 80 of the address that the name points at (a hosts-file line points it at this machine).
// Start: mono server.exe [LATEST_VERSION]; the version defaults to the program's own (2016-08-02).
// The accounts come from accounts.txt beside server.exe, one a line: name|password|locked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

class Server
{
    static void Main(string[] args)
    {
        string latest = args.Length > 0 ? args[0] : "2016-08-02";
        var accounts = new Dictionary<string, string[]>();
        foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt")))
        {
            string[] fields = line.Split('|');
            if (fields.Length == 3)
            {
                accounts[fields[0]] = fields;
            }
        }

        var listener = new HttpListener();
        listener.Prefixes.Add("http://www.keywordsoft.example:80/");
        listener.Start();
        Console.WriteLine("listening, latest version " + latest);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            HttpListenerRequest request = context.Request;
            string page = request.Url.AbsolutePath.TrimStart('/');
            string answer;
            if (page == "checkves.php")
            {
                answer = request.QueryString["ves"] != latest ? "yes" : "no";
            }
            else if (page == "softlogin2.php")
            {
                string[] account;
                string code = "1";
                if (accounts.TryGetValue(request.QueryString["UserName"] ?? "", out account) && account[1] == request.QueryString["Password"])
                {
                    code = account[2] == "true" ? "3" : "7";
                }
                answer = code + "|" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (page == "notice2.php" || page == "softcenter_yewu.php" || page == "register.php" || page == "login.php")
            {
                answer = "<html><body><p>" + page + "</p></body></html>";
            }
            else
            {
                context.Response.StatusCode = 404;
                answer = "not found";
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + answer);
        }
    }
}
