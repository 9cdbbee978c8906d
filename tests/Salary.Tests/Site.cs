using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;
using Xunit;

// One database is shared by all tests: the collections run one after another, not side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Salary.Tests
{
    /// <summary>
    /// Every class marked [Collection("Site")] gets this one Site instance, so the servers start
    /// once for the whole run and are stopped after the last test.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>The site served as ./start serves it (nginx in front of mono fastcgi), on free ports; stopped at the end.</summary>
    public class Site : IDisposable
    {
        public readonly string Url, Root;
        readonly List<Process> procs = new List<Process>();

        /// <summary>
        /// Finds the project folder, writes an nginx config into a new temporary folder, and starts
        /// the FastCGI server and then nginx. It then waits until admin can log on. If it gives up,
        /// it stops both servers and throws.
        /// </summary>
        public Site()
        {
            // Walks up from the test binaries until the folder holds Salary.Web.csproj. The
            // TrimEnd makes GetDirectoryName move up a level instead of only dropping a trailing
            // slash.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Salary.Web.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            Root = root;
            // A folder per run, named by a GUID, so nginx's pid, error log and request-body temp
            // files never meet those of another run.
            string run = Path.Combine(Path.GetTempPath(), "salary-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(run);
            // port is where nginx listens and fcgi is where the mono server listens; nginx passes
            // every request on to fcgi.
            int port = FreePort(), fcgi = FreePort();
            Url = "http://127.0.0.1:" + port;
            // daemon off and master_process off keep nginx as the very process started, so Kill in
            // Dispose stops it. The pid, log and temp paths all point into the run folder. Doubled
            // braces are literal braces, and """" is an empty quoted value for PATH_INFO. The
            // 300-second read timeout matches the five-minute HttpClient timeout.
            File.WriteAllText(Path.Combine(run, "nginx.conf"), $@"daemon off; master_process off; pid {run}/nginx.pid; error_log {run}/error.log;
events {{}}
http {{ access_log off; client_body_temp_path {run};
  server {{ listen 127.0.0.1:{port}; charset utf-8; root {root}/web;
    location / {{ include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME $document_root$fastcgi_script_name;
      fastcgi_param PATH_INFO """"; fastcgi_pass 127.0.0.1:{fcgi}; fastcgi_read_timeout 300; }} }} }}");
            // The application server starts first, so nginx has somewhere to pass requests by the
            // time it answers.
            Start("fastcgi-mono-server4", $"/applications=/:{root}/web /socket=tcp:127.0.0.1:{fcgi}", root + "/web");
            Start("nginx", $"-c {run}/nginx.conf", run);
            // The start-up task loads logons, etypes and menus: wait until the administrator can log on.
            for (int i = 0; ; i++)
            {
                // A new Browser on each try, so no cookie from a failed try carries over.
                var b = new Browser(Url);
                // A refused connection comes out of .Result as an AggregateException. It is
                // swallowed only while i is below 30.
                try { if (b.LogOn("admin", "admin")) break; }
                catch (AggregateException) when (i < 30) { }   // nginx not listening yet
                // Gives up after the 31st unsuccessful logon, about a minute at 2 s a try. From
                // the fourth try on, a 500 ends the wait at once.
                if (i > 30 || (i > 2 && b.Status == HttpStatusCode.InternalServerError))
                {
                    // Kills the servers already started before the failure is reported.
                    Dispose();
                    // Takes the error page's title and its exceptionMessage text. Either is empty
                    // when the page has none.
                    throw new Exception("the site did not let admin log on: " + Regex.Match(b.Html, "<title>(.*?)</title>").Groups[1].Value
                        + " " + Regex.Match(b.Html, "exceptionMessage\">(.*?)<").Groups[1].Value);
                }
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Output and error are redirected and read asynchronously into handlers that drop them. A
        /// pipe left unread could fill up and block the server.
        /// </summary>
        void Start(string file, string args, string dir)
        {
            var p = new Process { StartInfo = new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = dir,
                RedirectStandardOutput = true, RedirectStandardError = true } };
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.Start(); p.BeginOutputReadLine(); p.BeginErrorReadLine();
            procs.Add(p);
        }

        /// <summary>
        /// Port 0 lets the system choose an unused port. The listener is stopped at once, so the
        /// server can bind that port.
        /// </summary>
        static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            return port;
        }

        public Browser NewBrowser() => new Browser(Url);

        /// <summary>
        /// Kill throws for a process that has already exited; that is ignored. Each process gets up
        /// to 5 s to exit.
        /// </summary>
        public void Dispose()
        {
            foreach (var p in procs) try { p.Kill(); p.WaitForExit(5000); } catch { }
        }
    }

    /// <summary>A user at a browser: keeps cookies and the last page, posts its form back as WebForms expects.</summary>
    public class Browser
    {
        readonly HttpClient http;
        readonly string site;
        public string Html = "";
        public Uri Location;
        public HttpStatusCode Status;
        /// <summary>The content type (with its charset) of the last page or download.</summary>
        public System.Net.Http.Headers.MediaTypeHeaderValue ContentType;

        public Browser(string site)
        {
            this.site = site;
            // One CookieContainer per Browser keeps the session cookie across requests. The
            // five-minute timeout matches nginx's fastcgi_read_timeout of 300.
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(5) };
        }

        /// <summary>
        /// A relative path is resolved against the current page, or against the site root before
        /// any page has been fetched.
        /// </summary>
        public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, new Uri(Location ?? new Uri(site), path)));

        /// <summary>Posts the current page's form: its fields as parsed, changed by <paramref name="fields"/> (name, value, …;
        /// a name may be a control's ID, which stands for the field whose name ends in it; a button is clicked by naming it).</summary>
        public string Post(params string[] fields)
        {
            var form = Fields();
            // Names and values come in pairs; a trailing name with no value is ignored. Given
            // values replace parsed ones, and a name that matches no field adds a new one.
            for (int i = 0; i + 1 < fields.Length; i += 2) form[Name(fields[i], form.Keys)] = fields[i + 1];
            // The action of the first form tag in the page.
            var action = Regex.Match(Html, @"<form[^>]*action=""([^""]*)""", RegexOptions.IgnoreCase).Groups[1].Value;
            // Location must already be set by an earlier request. The action is HTML-decoded
            // because its query string carries &amp;.
            return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Location, WebUtility.HtmlDecode(action)))
                { Content = Encoded(form) });
        }

        /// <summary>Raises a control's postback event (__doPostBack(target, argument)).</summary>
        public string PostBack(string target, string argument = "", params string[] fields) =>
            Post(new[] { "__EVENTTARGET", Name(target, Regex.Matches(Html, @"__doPostBack\((?:'|&#39;)([^'&]+)").Cast<Match>().Select(m => m.Groups[1].Value)),
                "__EVENTARGUMENT", argument }.Concat(fields).ToArray());

        // FormUrlEncodedContent refuses a value over 65519 characters (a long __VIEWSTATE)
        static HttpContent Encoded(IEnumerable<KeyValuePair<string, string>> form) =>
            new StringContent(string.Join("&", form.Select(kv => WebUtility.UrlEncode(kv.Key) + "=" + WebUtility.UrlEncode(kv.Value))),
                System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");

        /// <summary>
        /// An exact name wins. Otherwise the first name ending in $id, :id or _id is used; these
        /// are the naming-container separators WebForms writes. With neither, id goes out
        /// unchanged. For example, "Ok" would map to "a$b$Ok".
        /// </summary>
        static string Name(string id, IEnumerable<string> names) =>
            names.FirstOrDefault(n => n == id) ?? names.FirstOrDefault(n => n.EndsWith("$" + id) || n.EndsWith(":" + id) || n.EndsWith("_" + id)) ?? id;

        /// <summary>Posts the current page's form as multipart with a file chosen in <paramref name="fileField"/>, its fields changed by <paramref name="fields"/>.</summary>
        public string PostFile(string fileField, string fileName, byte[] data, params string[] fields)
        {
            var form = Fields();
            // Unlike Post, names are used exactly as given and are not mapped from control IDs.
            for (int i = 0; i + 1 < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            var content = new MultipartFormDataContent();
            // Each field goes as a text part, and the file goes as the last part.
            foreach (var kv in form) content.Add(new StringContent(kv.Value), kv.Key);
            content.Add(new ByteArrayContent(data), fileField, fileName);
            return Send(new HttpRequestMessage(HttpMethod.Post, FormAction()) { Content = content });
        }

        /// <summary>Gets a download's bytes.</summary>
        public byte[] GetBytes(string path) => http.GetByteArrayAsync(new Uri(Location ?? new Uri(site), path)).Result;

        /// <summary>Posts the current page's form like <see cref="Post"/> and returns the answer's bytes (a download).</summary>
        public byte[] PostBytes(params string[] fields)
        {
            // Names are used as given, as in PostFile.
            var form = Fields();
            for (int i = 0; i + 1 < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            // Location and ContentType are updated but Html and Status are not. The form page
            // stays current and can be posted again.
            var r = http.SendAsync(new HttpRequestMessage(HttpMethod.Post, FormAction()) { Content = Encoded(form) }).Result;
            Location = r.RequestMessage.RequestUri;
            ContentType = r.Content.Headers.ContentType;
            return r.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>Posts fields to a path as a page's script does (Ajax); returns the answer, the current page stays.</summary>
        public string PostTo(string path, params string[] fields)
        {
            // Sends only the given fields, none of the page's. Location, Html and Status stay as
            // they were.
            var form = new Dictionary<string, string>();
            for (int i = 0; i + 1 < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return http.SendAsync(new HttpRequestMessage(HttpMethod.Post, new Uri(Location, path)) { Content = Encoded(form) })
                .Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts a raw body (an XML island) to a path as the client script does; returns the answer.</summary>
        public string PostBody(string path, string body) =>
            http.SendAsync(new HttpRequestMessage(HttpMethod.Post, new Uri(Location, path)) { Content = new StringContent(body, System.Text.Encoding.UTF8, "text/xml") })
                .Result.Content.ReadAsStringAsync().Result;

        Uri FormAction() =>
            new Uri(Location, WebUtility.HtmlDecode(Regex.Match(Html, @"<form[^>]*action=""([^""]*)""", RegexOptions.IgnoreCase).Groups[1].Value));

        /// <summary>
        /// Success means the request, after the redirects the handler follows, ended on a page
        /// other than logon.aspx.
        /// </summary>
        public bool LogOn(string user, string password)
        {
            Get("/secure/logon.aspx");
            // Fields leaves out submit buttons, so the clicked one is named here with its caption
            // as its value.
            Post("TxtLoginName", user, "TxtPassword", password, "BtnLogin", "登录");
            return Location.AbsolutePath.IndexOf("logon.aspx", StringComparison.OrdinalIgnoreCase) < 0;
        }

        string Send(HttpRequestMessage m)
        {
            // .Result blocks until the answer arrives. A failed connection surfaces as an
            // AggregateException, while an error status is only recorded in Status, with its page
            // in Html.
            var r = http.SendAsync(m).Result;
            // RequestMessage.RequestUri is the address after any redirects were followed.
            Location = r.RequestMessage.RequestUri;
            Status = r.StatusCode;
            ContentType = r.Content.Headers.ContentType;
            Html = r.Content.ReadAsStringAsync().Result;
            return Html;
        }

        /// <summary>The form's successful controls: inputs (checked boxes only, no buttons), selects and text areas.</summary>
        public Dictionary<string, string> Fields()
        {
            // Inputs are read first, then selects, then text areas. A name met again overwrites
            // the earlier value. Every form in the page is read.
            var f = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
            {
                // An input without a type counts as text.
                string type = Attr(m.Value, "type")?.ToLower() ?? "text", name = Attr(m.Value, "name");
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "reset") continue;
                // Unchecked boxes and radios are not sent, as in a browser.
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, @"\bchecked\b", RegexOptions.IgnoreCase)) continue;
                // A checked box with no value attribute sends "on".
                f[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var name = Attr(m.Groups[1].Value, "name"); if (name == null) continue;
                var opts = Regex.Matches(m.Groups[2].Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase).Cast<Match>().Select(o => o.Value).ToList();
                // The option marked selected, or else the first. A select with no options sends
                // nothing.
                var sel = opts.FirstOrDefault(o => Regex.IsMatch(o, @"\bselected\b", RegexOptions.IgnoreCase)) ?? opts.FirstOrDefault();
                if (sel != null) f[name] = Attr(sel, "value") ?? "";
            }
            foreach (Match m in Regex.Matches(Html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var name = Attr(m.Groups[1].Value, "name");
                // A text area's content is HTML-decoded before it is sent back.
                if (name != null) f[name] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            return f;
        }

        static string Attr(string tag, string name)
        {
            // The value may be double-quoted, single-quoted or bare. It is HTML-decoded, and null
            // means the attribute is absent.
            var m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
        }
    }

    /// <summary>Reads the database the site writes, for checks.</summary>
    public static class Db
    {
        /// <summary>
        /// The "Default" entry of the test project's configuration.
        /// </summary>
        public static string ConnectionString => ConfigurationManager.ConnectionStrings["Default"].ConnectionString;

        public static DataTable Rows(string sql)
        {
            using (var c = new MySqlConnection(ConnectionString))
            {
                var t = new DataTable();
                // Fill opens and closes the connection itself.
                new MySqlDataAdapter(sql, c).Fill(t);
                return t;
            }
        }

        public static object Scalar(string sql)
        {
            using (var c = new MySqlConnection(ConnectionString))
            {
                c.Open();
                // The tests pass several statements separated by ';' in one call. Only the first
                // column of the first row comes back, or null when there are no rows.
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
