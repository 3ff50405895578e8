// Stands in for the BridaNix help-desk server: its SOAP services svcVoip.asmx and svcCallLogs.asmx, the
// heartbeat, the pages the program opens, the brand logo, and notify?... to queue a heartbeat notification.
// Usage: mono BridaNixServer.exe [port (8080)] [data file (data.txt beside the exe)]; uploads go beside the data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Web;
using System.Xml;

namespace BridaNixServer
{
    class User
    {
        public string Name, Password;
        public int Id, GroupId, DepartmentId;
        public bool Away;
        public List<Line> Lines = new List<Line>();
        public Queue<string> Notifications = new Queue<string>();
    }

    class Line
    {
        public string Guid, CountryCode, Number, Extension;
        public bool Available;
        public Dictionary<string, string> Settings;
    }

    class CallLog
    {
        public int Id, UserId;
        public Dictionary<string, string> P = new Dictionary<string, string>();

        public string Get(string key)
        {
            return P.ContainsKey(key) ? P[key] : "";
        }

        public DateTime DateStart
        {
            get { return Program.ParseDate(Get("DateStart")); }
        }
    }

    static class Program
    {
        const string VoipNs = "http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx";
        const string CallLogsNs = "http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx";

        static readonly byte[] Logo = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAACAAAAAgCAIAAAD8GO2jAAAAM0lEQVR42mPQiFpAU8RAJwtO3PlAdTRqwagFoxaMWjBqwagFoxaMWjBqwagF5FgwhFvXAGHQ9ZmhBpX3AAAAAElFTkSuQmCC");

        static List<User> users = new List<User>();
        static List<string[]> contacts = new List<string[]>();
        static List<CallLog> callLogs = new List<CallLog>();
        static Dictionary<string, User> handshakes = new Dictionary<string, User>();
        static int nextLogId = 1, nextAttachmentId = 1;
        static string uploads;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string dataFile = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.txt"));
            Load(dataFile);
            uploads = Path.Combine(Path.GetDirectoryName(dataFile), "uploads");
            Directory.CreateDirectory(uploads);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("BridaNix server stand-in on http://127.0.0.1:" + port + "/ with " + dataFile + " (" + users.Count + " users), uploads in " + uploads);

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string what;
                try
                {
                    what = Handle(ctx);
                }
                catch (Exception e)
                {
                    what = "error: " + e.Message;
                    try
                    {
                        Send(ctx, 500, "text/plain", e.Message);
                    }
                    catch (Exception)
                    {
                    }
                }
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + what);
            }
        }

        static void Load(string file)
        {
            Dictionary<string, string> defaults = new Dictionary<string, string>();
            Dictionary<string, string> current = defaults;
            User user = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string s = raw.Trim();
                if (s.Length == 0 || s.StartsWith("#"))
                {
                    continue;
                }
                int sp = s.IndexOf(' ');
                string[] f = s.Substring(sp + 1).Split('|');
                switch (sp < 0 ? "" : s.Substring(0, sp))
                {
                    case "user":
                        user = new User { Name = f[0], Password = f[1], Id = int.Parse(f[2]), GroupId = int.Parse(f[3]), DepartmentId = int.Parse(f[4]) };
                        users.Add(user);
                        break;
                    case "line":
                        Line line = new Line { Guid = f[0], CountryCode = f[1], Number = f[2], Extension = f[3], Available = bool.Parse(f[4]), Settings = new Dictionary<string, string>(defaults) };
                        user.Lines.Add(line);
                        current = line.Settings;
                        break;
                    case "contact":
                        contacts.Add(f);
                        break;
                    case "calllog":
                        AddLog(int.Parse(f[0]), new[] { "Subject=" + f[1], "PhoneNumber=" + f[2], "IncomingCall=" + f[3],
                            "DateStart=" + DateTime.UtcNow.AddHours(double.Parse(f[4], CultureInfo.InvariantCulture)).ToString("o") });
                        break;
                    default:
                        int eq = s.IndexOf('=');
                        current[s.Substring(0, eq)] = s.Substring(eq + 1);
                        break;
                }
            }
        }

        static CallLog AddLog(int userId, IEnumerable<string> parameters)
        {
            CallLog log = new CallLog { Id = nextLogId++ };
            Apply(log, parameters);
            int id;
            log.UserId = int.TryParse(log.Get("UserID"), out id) ? id : userId;
            callLogs.Add(log);
            return log;
        }

        static void Apply(CallLog log, IEnumerable<string> parameters)
        {
            foreach (string p in parameters)
            {
                int eq = p.IndexOf('=');
                if (eq > 0)
                {
                    log.P[p.Substring(0, eq)] = p.Substring(eq + 1);
                }
            }
        }

        public static DateTime ParseDate(string s)
        {
            DateTime d;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out d) ? d : DateTime.MinValue;
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, string body)
        {
            Send(ctx, status, contentType, Encoding.UTF8.GetBytes(body));
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        static string Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimStart('/').ToLowerInvariant();
            // The query is parsed from the raw URL, so that a RedirectUrl is decoded exactly once here.
            System.Collections.Specialized.NameValueCollection q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            string server = ctx.Request.Url.GetLeftPart(UriPartial.Authority) + "/";
            User u = q["handshake"] != null && handshakes.ContainsKey(q["handshake"]) ? handshakes[q["handshake"]] : null;

            switch (path)
            {
                case "services2/svcvoip.asmx":
                    return Soap(ctx, VoipNs, server);
                case "services2/svccalllogs.asmx":
                    return Soap(ctx, CallLogsNs, server);
                case "services2/heartbeat.aspx":
                    if (u == null)
                    {
                        Send(ctx, 403, "text/plain", "");
                        return "handshake not valid";
                    }
                    string note = u.Notifications.Count > 0 ? u.Notifications.Dequeue() : "";
                    Send(ctx, 200, "application/json", note);
                    return u.Name + ": " + (note == "" ? "nothing queued" : note);
                case "login.aspx":
                    string redirect = q["RedirectUrl"] == null ? null : HttpUtility.UrlDecode(q["RedirectUrl"]);
                    string body = u == null ? "<p>Handshake not valid.</p>" : "<p>Handshake valid: signed in as " + Html(u.Name) + ".</p>";
                    if (u != null && redirect != null)
                    {
                        Uri target = new Uri(new Uri(server), redirect);
                        body += "<p>Redirect to <a href=\"" + Html(target.ToString()) + "\">" + Html(redirect) + "</a></p>" + Page(target.AbsolutePath.TrimStart('/').ToLowerInvariant(), HttpUtility.ParseQueryString(target.Query));
                    }
                    Send(ctx, u == null ? 403 : 200, "text/html; charset=utf-8", "<html><body><h1>BridaNix</h1>" + body + "</body></html>");
                    return (u == null ? "handshake not valid" : u.Name) + (redirect == null ? "" : ", redirect " + redirect);
                case "calllogs/add.aspx":
                case "calllogs/edit.aspx":
                    Send(ctx, 200, "text/html; charset=utf-8", "<html><body><h1>BridaNix</h1>" + Page(path, q) + "</body></html>");
                    return ctx.Request.Url.Query;
                case "help.aspx":
                    Send(ctx, 200, "text/html; charset=utf-8", "<html><body><h1>BridaNix Communicator help</h1><p>Sign in with your help-desk user name, password and server address.</p></body></html>");
                    return "help";
                case "images/logo.png":
                    Send(ctx, 200, "image/png", Logo);
                    return "logo";
                case "notify":
                    return Notify(ctx, q);
            }
            Send(ctx, 404, "text/plain", "not found");
            return "404";
        }

        // The body of the add and edit call log pages, also shown under the login page for its RedirectUrl.
        static string Page(string path, System.Collections.Specialized.NameValueCollection q)
        {
            if (path == "calllogs/add.aspx")
            {
                return "<h2>New call log</h2><ul>" + string.Concat(q.AllKeys.Select(k => "<li>" + Html(k) + ": " + Html(q[k]) + "</li>")) + "</ul>";
            }
            if (path == "calllogs/edit.aspx")
            {
                CallLog log = callLogs.Find(l => l.Id.ToString() == q["id"]);
                if (log == null)
                {
                    return "<h2>Call log " + Html(q["id"]) + " not found</h2>";
                }
                return "<h2>Call log " + log.Id + "</h2><ul>" + string.Concat(log.P.Select(p => "<li>" + Html(p.Key) + ": " + Html(p.Value) + "</li>")) + "</ul>";
            }
            return "";
        }

        // notify?user=alice&type=PlaceCall&number=5551234 (type: AgentAvailable, AgentAway, CallLogAdded with id= and guid=, PlaceCall).
        static string Notify(HttpListenerContext ctx, System.Collections.Specialized.NameValueCollection q)
        {
            User u = users.Find(x => x.Name == q["user"] || x.Id.ToString() == q["user"]);
            string[] types = { "AgentAvailable:0", "AgentAway:1", "CallLogAdded:100", "PlaceCall:200" };
            string type = types.FirstOrDefault(t => t.StartsWith((q["type"] ?? "") + ":", StringComparison.OrdinalIgnoreCase) || t.EndsWith(":" + q["type"]));
            if (u == null || type == null)
            {
                Send(ctx, 404, "text/plain", "unknown user or type");
                return "unknown user or type";
            }
            Queue(u, int.Parse(type.Split(':')[1]), int.Parse(q["id"] ?? "0"), q["guid"], q["number"]);
            Send(ctx, 200, "text/plain", "queued " + type.Split(':')[0] + " for " + u.Name);
            return "queued " + type.Split(':')[0] + " for " + u.Name;
        }

        // An AsyncNotification as JSON, with its type as a number.
        static void Queue(User u, int type, int itemId, string itemGuid, string number)
        {
            u.Notifications.Enqueue("{\"DateAddedUtc\":\"" + DateTime.UtcNow.ToString("o") + "\",\"AsyncNotificationType\":" + type + ",\"UserID\":" + u.Id
                + ",\"AddedItemID\":" + itemId + ",\"AddedItemGuid\":" + Json(itemGuid) + ",\"PhoneNumber\":" + Json(number) + "}");
        }

        static string Json(string s)
        {
            return s == null ? "null" : "\"" + HttpUtility.JavaScriptStringEncode(s) + "\"";
        }

        static string Html(string s)
        {
            return HttpUtility.HtmlEncode(s);
        }

        static string X(string name, object value)
        {
            string text = value is bool ? ((bool)value ? "true" : "false")
                : value is DateTime ? XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Utc)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            return "<" + name + ">" + SecurityElement.Escape(text) + "</" + name + ">";
        }

        static string Info(CallLog l)
        {
            bool incoming;
            bool.TryParse(l.Get("IncomingCall"), out incoming);
            return X("CallLogID", l.Id) + X("Subject", l.Get("Subject")) + X("CallNumber", l.Get("PhoneNumber")) + X("IncomingCall", incoming) + X("DateStart", l.DateStart);
        }

        static string Soap(HttpListenerContext ctx, string ns, string server)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ctx.Request.InputStream);
            XmlElement op = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body").ChildNodes.OfType<XmlElement>().First();
            // Request elements are read by local name: some request bodies use another namespace.
            Dictionary<string, XmlElement> a = op.ChildNodes.OfType<XmlElement>().ToDictionary(e => e.LocalName);
            Func<string, string> arg = n => a.ContainsKey(n) ? a[n].InnerText : "";
            string name = op.LocalName;
            IEnumerable<string> parameters = a.ContainsKey("parameters") ? a["parameters"].ChildNodes.OfType<XmlElement>().Select(e => e.InnerText).ToList() : new List<string>();
            User u = users.Find(x => x.Name == arg("authUserName") && x.Password == arg("authPassword"));
            int code = 0;
            string message = "OK", payload = "", what = "";
            CallLog log = null;
            if (name != "GetVoipSettings" && u == null)
            {
                code = -1;
                message = "Invalid user name or password.";
                what = "refused";
            }
            else
            {
                switch (name)
                {
                    case "GetVoipSettings":
                        // Never licensed, whatever the data says; a wrong password gets no lines.
                        code = -21;
                        message = "This product is not licensed.";
                        payload = "<Accounts>" + (u == null ? "" : string.Concat(u.Lines.Select(l =>
                            "<VoipAccount>" + X("UserID", u.Id)
                            + "<NamedSettings>" + string.Concat(l.Settings.Select(s => "<string xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\">"
                                + SecurityElement.Escape(s.Key + "=" + s.Value.Replace("%SERVER%", server)) + "</string>")) + "</NamedSettings>"
                            + X("PublicCountryCode", l.CountryCode) + X("DepartmentID", u.DepartmentId) + X("PublicExtension", l.Extension) + X("GroupID", u.GroupId)
                            + X("PublicPhoneNumber", l.Number) + X("IsAvailable", l.Available) + X("IsBusy", false) + X("VoipAccountGuid", l.Guid) + "</VoipAccount>"))) + "</Accounts>";
                        what = u == null ? "wrong password, no lines" : u.Lines.Count + " lines";
                        break;
                    case "GetLoginHandshake":
                        string token = Guid.NewGuid().ToString("N");
                        handshakes[token] = u;
                        payload = X("HandshakeToken", token);
                        what = token;
                        break;
                    case "SetAvailability":
                        bool available = arg("available") == "true";
                        u.Lines.FindAll(l => arg("voipAccountGuid") == "" || l.Guid == arg("voipAccountGuid")).ForEach(l => l.Available = available);
                        what = available ? "available" : "unavailable";
                        break;
                    case "SetAFKStatus":
                        u.Away = arg("goAFK") == "true";
                        Queue(u, u.Away ? 1 : 0, 0, null, null);
                        what = u.Away ? "away, AgentAway queued" : "back, AgentAvailable queued";
                        break;
                    case "GetContacts":
                        payload = "<Contacts>" + string.Concat(contacts.Select(c => "<ContactItem>" + X("Name", c[0]) + X("PhoneNumber", c[1]) + "</ContactItem>")) + "</Contacts>";
                        what = contacts.Count + " contacts";
                        break;
                    case "StoreCallRecording":
                        // The first chunk of a file comes without an attachment id: it gets a new one and starts the file anew.
                        int attachment;
                        bool first = !int.TryParse(arg("callLogAttachmentId"), out attachment);
                        if (first)
                        {
                            attachment = nextAttachmentId++;
                        }
                        string file = Path.Combine(uploads, Path.GetFileName(arg("fileName")));
                        byte[] data = Convert.FromBase64String(arg("fileData"));
                        using (FileStream fs = new FileStream(file, first ? FileMode.Create : FileMode.OpenOrCreate))
                        {
                            fs.Position = long.Parse(arg("startPosition"));
                            fs.Write(data, 0, data.Length);
                        }
                        log = callLogs.Find(l => l.Id.ToString() == arg("callLogId"));
                        if (log != null)
                        {
                            log.P["Recording"] = Path.GetFileName(file);
                        }
                        payload = X("CallLogAttachmentId", attachment);
                        what = "call log " + arg("callLogId") + ", " + Path.GetFileName(file) + " at " + arg("startPosition") + ", " + data.Length + " bytes" + (arg("isLastPart") == "true" ? ", last" : "") + ", attachment " + attachment;
                        break;
                    case "CreateCallLog2":
                        log = AddLog(u.Id, parameters);
                        payload = X("CallLogId", log.Id);
                        what = "call log " + log.Id + ": " + string.Join(", ", log.P.Select(p => p.Key + "=" + p.Value));
                        break;
                    case "ModifyCallLog":
                    case "DeleteCallLog":
                    case "GetCallLog":
                        log = callLogs.Find(l => l.Id.ToString() == arg("logID"));
                        what = "call log " + arg("logID");
                        if (log == null)
                        {
                            code = -2;
                            message = "No such call log.";
                            what += " not found";
                        }
                        else if (name == "ModifyCallLog")
                        {
                            Apply(log, parameters);
                            what += ": " + string.Join(", ", parameters);
                        }
                        else if (name == "DeleteCallLog")
                        {
                            callLogs.Remove(log);
                            what += " deleted";
                        }
                        else
                        {
                            payload = "<CallLog>" + Info(log) + "</CallLog>";
                        }
                        break;
                    case "GetCallLogByUser":
                        DateTime from = ParseDate(arg("dateCreatedStart")), to = ParseDate(arg("dateCreatedEnd"));
                        List<CallLog> found = callLogs.FindAll(l => l.UserId.ToString() == arg("userID") && l.DateStart >= from && l.DateStart <= to);
                        payload = "<CallLogs>" + string.Concat(found.Select(l => "<CallLogInfo>" + Info(l) + "</CallLogInfo>")) + "</CallLogs>";
                        what = "user " + arg("userID") + ": " + found.Count + " call logs";
                        break;
                    // SearchUsers falls into this branch, so it always gets the unknown-operation
                    // reply with no user list. The svcVoipSoap client generated from the real
                    // service's description does offer SearchUsers as an operation.
                    default:
                        code = -3;
                        message = "Unknown operation.";
                        what = "unknown";
                        break;
                }
            }
            Send(ctx, 200, "text/xml; charset=utf-8", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + name + "Response xmlns=\"" + ns + "\"><" + name + "Result>"
                + X("ResultCode", code) + X("Message", message) + payload + "</" + name + "Result></" + name + "Response></s:Body></s:Envelope>");
            return name + " " + arg("authUserName") + " -> " + code + ", " + what;
        }
    }
}
