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
        private readonly string folder = Path.Combine(Path.GetTempPath(), "catalog-test-" + Guid.NewGuid().ToString("N"));
        public readonly string BaseUrl;
        public readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        public Site()
        {
            string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
            Copy(Path.Combine(root, "src"), folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            ProcessStartInfo info = new ProcessStartInfo("sh", Path.Combine(root, "start") + " " + port);
            info.Environment["SITE"] = folder;
            process = Process.Start(info);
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
            foreach (string file in Directory.GetFiles(from).Where(f => !f.EndsWith(".db")))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from).Where(d => Path.GetFileName(d) != "obj"))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public string Completions(string prefixText, int count)
        {
            StringContent body = new StringContent("{\"prefixText\":\"" + prefixText + "\",\"count\":" + count + "}", System.Text.Encoding.UTF8, "application/json");
            return Client.PostAsync(BaseUrl + "AutoComplete.asmx/GetCompletionList", body).Result.Content.ReadAsStringAsync().Result;
        }

        public void Sql(string sql)
        {
            Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", "\"" + Path.Combine(folder, "App_Data", "CatalogManager.db") + "\" \"" + sql + "\""));
            sqlite.WaitForExit();
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            if (!process.WaitForExit(20000)) process.Kill(true);
            Directory.Delete(folder, true);
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
