// 替身：代替搜索引擎 www.sogou.com 和它找到的影视站点，只在本机 127.0.0.1 上应答 Enginer 所读的页面。
// 程序经 Mono 的 http_proxy 设置把所有请求交给它，代码中的网址不变。片库来自旁边的 catalogue.txt。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace MediaPlayer.Stubs
{
    public class SiteStandIn
    {
        private const string PageHead = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\"></head><body>";
        private static readonly Encoding GB2312 = Encoding.GetEncoding("gb2312");
        private readonly TcpListener Listener;
        private readonly List<string[]> Titles = new List<string[]>();

        public SiteStandIn(int Port, string CataloguePath)
        {
            foreach (string line in File.ReadAllLines(CataloguePath, Encoding.UTF8))
            {
                if (line.Length > 0 && !line.StartsWith("#")) Titles.Add(line.Split('|'));
            }
            Listener = new TcpListener(IPAddress.Loopback, Port);
        }

        public void Start()
        {
            Listener.Start();
            Listener.BeginAcceptTcpClient(OnRequest, null);
        }

        public void Stop()
        {
            Listener.Stop();
        }

        // 代理请求的首行带完整网址：GET http://www.sogou.com/sogou?query=... HTTP/1.1
        private void OnRequest(IAsyncResult ar)
        {
            TcpClient client;
            try
            {
                client = Listener.EndAcceptTcpClient(ar);
                Listener.BeginAcceptTcpClient(OnRequest, null);
            }
            catch (ObjectDisposedException) { return; }
            catch (SocketException) { return; }
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    // 像远程站点那样过一会儿才应答
                    System.Threading.Thread.Sleep(100);
                    string body = request.Length < 2 ? null : Answer(new Uri(new Uri("http://localhost/"), request[1]));
                    byte[] data = GB2312.GetBytes(body ?? "not found");
                    byte[] head = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 {0}\r\nContent-Type: text/html; charset=gb2312\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n",
                        body == null ? "404 Not Found" : "200 OK", data.Length));
                    stream.Write(head, 0, head.Length);
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (IOException)
            {
                // 请求方已超时断开
            }
        }

        private string Answer(Uri Url)
        {
            string path = Url.AbsolutePath.ToLower();
            if (path == "/sogou") return SearchPage(HttpUtility.ParseQueryString(Url.Query, GB2312)["query"] ?? string.Empty);
            Match m = Regex.Match(path, @"^/(detail|play|js)/(\d+)(?:-(\d+))?\.(html|js)$");
            if (!m.Success || int.Parse(m.Groups[2].Value) >= Titles.Count) return null;
            string[] title = Titles[int.Parse(m.Groups[2].Value)];
            string id = m.Groups[2].Value;
            StringBuilder sb = new StringBuilder(PageHead).AppendLine();
            if (m.Groups[1].Value == "detail")
            {
                for (int n = 1; n <= int.Parse(title[2]); n++)
                {
                    sb.AppendLine(string.Format("<a href='../play/{0}-{1}.html'>第{1}集</a>", id, n));
                }
                return sb.AppendLine("</body></html>").ToString();
            }
            int episode;
            int.TryParse(m.Groups[3].Value, out episode);
            if (episode < 1 || episode > int.Parse(title[2])) return null;
            string address = Address(title, episode);
            if (m.Groups[1].Value == "js") return string.Format("var url = \"{0}\";\nvar size = url.match(/\\d+/);", Escape(address));
            if (title[3] == "page")
            {
                // 直接写出地址的页面用 <meta charset="..."> 的写法声明编码
                sb.Replace(PageHead, "<html><head><meta charset=\"gb2312\"></head><body>");
                sb.AppendLine(string.Format("<a href=\"{0}\">{0}</a>", address));
            }
            else
            {
                sb.AppendLine(string.Format("<script type=\"text/javascript\" src=\"/js/{0}-{1}.js?v=1\"></script>", id, episode));
            }
            return sb.AppendLine("</body></html>").ToString();
        }

        private string SearchPage(string Query)
        {
            string keyword = Query.Replace("百度影音", string.Empty).Trim();
            StringBuilder sb = new StringBuilder(PageHead).AppendLine();
            for (int i = 0; i < Titles.Count; i++)
            {
                if (keyword.Length > 0 && Titles[i][0].IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    sb.AppendLine(string.Format("<h3><a name=\"dttl\" target=\"_blank\" href=\"http://video.site.test/detail/{0}.html\">{1}</a></h3>", i, Titles[i][0]));
                }
            }
            return sb.AppendLine("</body></html>").ToString();
        }

        // bdhd://字节数|哈希|文件名，哈希由片名和集数算出
        private static string Address(string[] Title, int Episode)
        {
            string name = Title[2] == "1" ? Title[0] : string.Format("{0}第{1}集", Title[0], Episode);
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(name));
            return string.Format("bdhd://{0}|{1}|{2}.rmvb", Title[1], BitConverter.ToString(hash).Replace("-", string.Empty), name);
        }

        // 与脚本的 escape() 相同：非 ASCII 字符写作 %uXXXX，其余符号写作 %XX
        private static string Escape(string Text)
        {
            StringBuilder sb = new StringBuilder();
            // Characters from 0x80 to 0xFF that count as letters or digits, such as é, pass
            // through unchanged here, unlike the script escape(), which keeps only ASCII letters,
            // digits and @*_+-./ and writes é as %E9; characters above 0xFF get %uXXXX in both.
            foreach (char c in Text)
            {
                if (c > 0xFF) sb.AppendFormat("%u{0:X4}", (int)c);
                else if (char.IsLetterOrDigit(c) || "@*_+-./".IndexOf(c) >= 0) sb.Append(c);
                else sb.AppendFormat("%{0:X2}", (int)c);
            }
            return sb.ToString();
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8118;
            new SiteStandIn(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.txt")).Start();
            Console.WriteLine("SiteStandIn listening on 127.0.0.1:{0}", port);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
