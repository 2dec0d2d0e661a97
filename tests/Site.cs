/*
 * This is an xUnit collection fixture. It copies src into a new temporary folder, leaving out .db
 * files and obj folders. It then picks a free loopback port, runs start with that port and the
 * folder in SITE, and waits until the program answers. Tests act through one HttpClient with a
 * cookie container, so the session persists across requests. Form turns each returned page into
 * the values a browser would send, and each click or upload returns a new Form for the response.
 * Dispose stops the process and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace CatalogManager.Tests
{
    // ./start で起動したプログラム (src/ の写しと新しいデータファイル) をブラウザーのように HTTP で操作する
    public class Site : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// A new GUID per Site keeps each run's copy apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "catalog-test-" + Guid.NewGuid().ToString("N"));
        public readonly string BaseUrl;
        public readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        public Site()
        {
            // This is four levels up from the test output folder, the folder that holds src and
            // start.
            string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
            Copy(Path.Combine(root, "src"), folder);
            // Port 0 lets the system pick a free port. The listener is stopped at once, so start
            // can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            ProcessStartInfo info = new ProcessStartInfo("sh", Path.Combine(root, "start") + " " + port);
            info.Environment["SITE"] = folder;
            process = Process.Start(info);
            // The loop polls up to 240 times at 500 ms, about two minutes. A 502 answer counts as
            // not started yet, and so does a connection failure, which .Result raises as an
            // AggregateException.
            for (int i = 0; i < 240; i++)
            {
                try
                {
                    if (Client.GetAsync(BaseUrl + "AutoComplete.asmx").Result.StatusCode != HttpStatusCode.BadGateway) return;
                }
                catch (AggregateException) { }
                Thread.Sleep(500);
            }
            throw new Exception("the program did not start");
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            // Leaving out the .db files gives the copy fresh data files.
            foreach (string file in Directory.GetFiles(from).Where(f => !f.EndsWith(".db")))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from).Where(d => Path.GetFileName(d) != "obj"))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public string Completions(string prefixText, int count)
        {
            // The method returns the raw JSON body, so tests compare the exact text.
            StringContent body = new StringContent("{\"prefixText\":\"" + prefixText + "\",\"count\":" + count + "}", System.Text.Encoding.UTF8, "application/json");
            return Client.PostAsync(BaseUrl + "AutoComplete.asmx/GetCompletionList", body).Result.Content.ReadAsStringAsync().Result;
        }

        // カタログ追加ページで追加し、新しい No. を返す
        public string AddCatalog(string name, string maker, string keyword = "", string storage = null, bool protect = false, string note = "")
        {
            // A null value removes CheckBoxProtect, as a browser sends nothing for an unchecked
            // box.
            Form form = Open("AddCatalog.aspx").Set("TextBoxCatalogName", name).Set("TextBoxMaker", maker).Set("TextBoxKeyword", keyword)
                .Set("TextBoxNote", note).Set("CheckBoxProtect", protect ? "on" : null);
            // With no storage given, the list keeps the option the page preselected.
            if (storage != null) form.Set("DropDownListStorage", storage);
            // If the message is missing, the failed match's group value is "", and that is
            // returned.
            return Regex.Match(form.Click("ButtonAdd").Html, "カタログNo.「(\\d+)」").Groups[1].Value;
        }

        public Form AddStorage(string place)
        {
            return Open("SetStorage.aspx").Set("TextBoxStorage", place).Click("ButtonInsert");
        }

        public Form Search(string text)
        {
            return Open("Default.aspx").Set("TextBoxCatalogNameMakerKeyword", text).Click("ButtonSimpleSearch");
        }

        public Form Open(string page)
        {
            return new Form(this, page, Client.GetStringAsync(BaseUrl + page).Result);
        }

        /// <summary>
        /// This holds the Content-Disposition of the last Send, or null when the response had none.
        /// </summary>
        public string Disposition;

        public string Send(string page, HttpContent content)
        {
            HttpResponseMessage response = Client.PostAsync(BaseUrl + page, content).Result;
            // NonValidated reads the header as sent. ToString joins the values when there are
            // several.
            Disposition = response.Content.Headers.NonValidated.TryGetValues("Content-Disposition", out var values) ? values.ToString() : null;
            return response.Content.ReadAsStringAsync().Result;
        }

        public void Dispose()
        {
            // SIGTERM goes first. If the process has not exited after 20 seconds, it is killed
            // with its whole process tree.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            if (!process.WaitForExit(20000)) process.Kill(true);
            Directory.Delete(folder, true);
        }
    }

    // ページのフォーム: ブラウザーが送るとおりの値を持ち、ボタンを押して送り返す
    public class Form
    {
        private readonly Site site;
        private readonly string page;
        public readonly string Html;
        /// <summary>
        /// Fields maps each field name to the value a browser would post.
        /// </summary>
        public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
        /// <summary>
        /// buttons maps each submit button name to its value; only the clicked one is sent.
        /// </summary>
        private readonly Dictionary<string, string> buttons = new Dictionary<string, string>();

        public Form(Site site, string page, string html)
        {
            this.site = site;
            this.page = page;
            Html = html;
            // Disabled inputs and unchecked checkboxes are skipped, as a browser skips them. A
            // checked box with no value posts on, and any other input with no value posts "".
            // Attributes are found only in the form name="value" with a space before them.
            foreach (Match input in Regex.Matches(html, "<input [^>]*>"))
            {
                string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
                if (name == null || input.Value.Contains("disabled=")) continue;
                if (type == "submit") buttons[name] = Attribute(input.Value, "value");
                else if (type != "checkbox" || input.Value.Contains("checked=")) Fields[name] = Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            // The chosen option is the first one marked selected, otherwise the first option. A
            // select with no options adds no field. The pattern only matches when selected comes
            // before value.
            foreach (Match select in Regex.Matches(html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            {
                MatchCollection options = Regex.Matches(select.Value, "<option (selected=\"selected\" )?value=\"([^\"]*)\"");
                Match chosen = options.Cast<Match>().FirstOrDefault(o => o.Groups[1].Success) ?? options.Cast<Match>().FirstOrDefault();
                if (chosen != null) Fields[select.Groups[1].Value] = WebUtility.HtmlDecode(chosen.Groups[2].Value);
            }
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        // 表の行ごとに、セルの文字を "|" でつないだもの (チェックされたチェックボックスは "x")
        public List<string> Rows(string table)
        {
            // The header row is dropped, and so are rows that hold a nested table, such as a
            // pager. A table that is missing gives an empty list. Example: cells "", "12" and "A1"
            // give "|12|A1".
            Match match = Regex.Match(Html, "<table [^>]*id=\"" + table + "\".*?</table>", RegexOptions.Singleline);
            return Regex.Matches(match.Value, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>().Skip(1).Where(row => !row.Value.Contains("<table"))
                .Select(row => string.Join("|", Regex.Matches(row.Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(cell => cell.Value.Contains("checked=") ? "x" : WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]+>", "")).Trim())))
                .ToList();
        }

        public Form Set(string name, string value)
        {
            // Null removes the field, so it is not posted at all.
            if (value == null) Fields.Remove(name); else Fields[name] = value;
            return this;
        }

        public Form Click(string button)
        {
            // The post is a copy of Fields plus the clicked button. A button not on the page
            // throws KeyNotFoundException.
            return Post(page, new Dictionary<string, string>(Fields) { [button] = buttons[button] });
        }

        // リンクボタンなどの __doPostBack (PostBackUrl のあるものは url へ送る)
        public Form PostBack(string target, string argument = "", string url = null)
        {
            // This sets the two fields that __doPostBack fills in. A url is passed for controls
            // with a PostBackUrl.
            return Post(url ?? page, new Dictionary<string, string>(Fields) { ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = argument });
        }

        public Form Upload(string button, string fileField, string csv)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in Fields) content.Add(new StringContent(field.Value), field.Key);
            content.Add(new StringContent(buttons[button]), button);
            // A null csv sends an empty part with an empty file name, which is how a browser sends
            // no file.
            ByteArrayContent file = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(csv ?? ""));
            file.Headers.Add("Content-Disposition", "form-data; name=\"" + fileField + "\"; filename=\"" + (csv == null ? "" : "upload.csv") + "\"");
            content.Add(file);
            // The result stays on the same page, and Send records the response's
            // Content-Disposition.
            return new Form(site, page, site.Send(page, content));
        }

        private Form Post(string url, Dictionary<string, string> fields)
        {
            return new Form(site, url, site.Send(url, new FormUrlEncodedContent(fields)));
        }
    }

    /// <summary>
    /// Every test class marked with the site collection shares this one Site, and xUnit runs those
    /// classes one after another.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
