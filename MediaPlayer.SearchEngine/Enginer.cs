/*
 * Runs a keyword search in the background and reports media hash addresses to subscribers as it
 * finds them. BeginSearch queues Search on the thread pool, and Search fetches a results page and
 * extracts the result links. Each result link queues GetMediaAddress, which extracts play-page
 * links, and each play page queues PrepareGetHashAddress. That method looks for bdhd addresses in
 * the page, or failing that in the scripts it references. Every batch goes to NotifyUpdata, which
 * drops batches from superseded searches, can filter duplicates against a shared history, and
 * raises OnSearchDataChange on the worker thread. WebClientEx supplies the per-request timeout and
 * charset-aware page decoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
namespace MediaPlayer.SearchEngine
{
    /// <summary>
    /// SearchVersion and the history list are changed only inside the two synchronized methods,
    /// which lock on this instance.
    /// </summary>
    public class Enginer
    {
        /// <summary>
        /// Raised on a thread-pool thread while NotifyUpdata holds the instance lock, so handlers
        /// run one at a time; each call carries only the newly accepted addresses of one batch.
        /// </summary>
        public event OnSearchDataChangeDelegate OnSearchDataChange;
        /// <summary>
        /// Addresses already reported for the current search; BeginSearch clears it, and it is
        /// consulted only when FilterEqualsMember is true.
        /// </summary>
        private List<string> HistoryDataMemberList = new List<string>();
        private int SearchVersion;
        /// <summary>
        /// When true, addresses repeated within a batch or already in the history are left out of
        /// the event.
        /// </summary>
        public bool FilterEqualsMember { get; set; }
        /// <summary>
        /// Request timeout in milliseconds passed to every WebClientEx; zero or less keeps the
        /// WebRequest default.
        /// </summary>
        public int TimeOut { get; set; }
        public override string ToString()
        {
            return "本搜索通过Sougou引擎获取互联网数据  作者 IxteTec";
        }
        public Enginer()
        {
            // Raises the process-wide per-host connection limit so the many parallel downloads
            // queued below are not held to the small default.
            ServicePointManager.DefaultConnectionLimit = 1024;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void BeginSearch(string KeyWord)
        {
            // Each search gets a new number; workers of an earlier search still carry the old
            // one, so NotifyUpdata drops what they report.
            int Version = ++SearchVersion;
            // Clearing happens under the lock together with the version bump, so every batch
            // accepted afterwards belongs to the new search.
            HistoryDataMemberList.Clear();
            ThreadPool.QueueUserWorkItem(State => Search(State, Version), KeyWord);
        }
        /// <summary>
        /// First stage, run on a pool thread; an empty page, which is what a failed download
        /// returns, ends the search without any event.
        /// </summary>
        private void Search(object Keyword, int Version)
        {
            string Key = Keyword as string;

            string SougouSearchValue = GetSougouSearchString(Key);
            if (!string.IsNullOrEmpty(SougouSearchValue))
            {
                List<string> UrlList = GetSougouSearchResult(SougouSearchValue);
                if (UrlList.Count > 0)
                {
                    foreach (string item in UrlList)
                    {
                        ThreadPool.QueueUserWorkItem(State => GetMediaAddress(State, Version), item);
                    }
                }
            }
        }
        private string GetSougouSearchString(string KeyWord)
        {

            // Appends a fixed suffix term unless the keyword already contains it, so "abc" becomes
            // "abc", a space, then that term.
            if (!KeyWord.Contains("百度影音"))
            {
                KeyWord = string.Format("{0} 百度影音", KeyWord);
            }
            // The query is percent-encoded from GB2312 bytes rather than UTF-8.
            Encoding KeyWordEncoding = Encoding.GetEncoding("gb2312");
            KeyWord = HttpUtility.UrlEncode(KeyWord, KeyWordEncoding);
            string UrlText = string.Format("http://www.sogou.com/sogou?query={0}", KeyWord);
            using (WebClientEx _web = new WebClientEx(TimeOut))
            {
                return _web.DownloadString(UrlText);
            }
        }
        private List<string> GetSougouSearchResult(string UrlText)
        {
            List<string> UrlList = new List<string>();
            string RegSougouStringDtl = "name=\"dttl\" target=\"_blank\" href=\"http://.+?\"";
            MatchCollection Matches = Regex.Matches(UrlText, RegSougouStringDtl);
            string RegHttpHead = "http://.+?\"";
            foreach (Match item in Matches)
            {
                string Url = Regex.Match(item.Value, RegHttpHead).Value;
                UrlList.Add(Url.TrimEnd('"'));
            }
            return UrlList;
        }
        /// <summary>
        /// Second stage: queues one work item per play link found on a result page, passing the
        /// search version along.
        /// </summary>
        private void GetMediaAddress(object Url, int Version)
        {
            List<string> UrlList = GetPlayUrl(Url as string);

            foreach (string UrlItem in UrlList)
            {
                 ThreadPool.QueueUserWorkItem(State => PrepareGetHashAddress(State, Version), UrlItem);
            }
        }
        private List<string> GetPlayUrl(string Url)
        {
            WebClientEx _web = new WebClientEx(TimeOut);
            // The whole page is URL-decoded before matching, so percent-encoded hrefs are matched
            // as plain text.
            string UrlText = HttpUtility.UrlDecode(_web.DownloadString(Url));
            _web.Dispose();
            List<string> PlayUrlList = new List<string>();
            // Only single-quoted hrefs match: either "play" after at least one character, or a
            // -digits-digits run followed by up to five characters, e.g. href='/v/abc-12-3.html'.
            string RegHrefList = "href='.+?play.+?'|" +
                "href='.+?-\\d+?-\\d+?.{0,5}'";
            MatchCollection Matches =
                Regex.Matches(UrlText, RegHrefList, RegexOptions.IgnoreCase);
            if (Matches.Count > 0)
            {

                // Each href is resolved against the page's own address, as a browser would.
                Uri PageUrl = new Uri(Url);
                foreach (Match item in Matches)
                {
                    string PlayUrl = new Uri(PageUrl, item.Value.Substring("href=".Length)
                        .TrimEnd('\'').TrimStart('\'')).AbsoluteUri;
                    PlayUrlList.Add(PlayUrl);
                }
            }
            return PlayUrlList;
        }
        /// <summary>
        /// Third stage: searches the play page itself and fetches its scripts only when the page
        /// has no addresses.
        /// </summary>
        private void PrepareGetHashAddress(object Url, int Version)
        {
            string UrlString = Url as string;
            WebClientEx _web = new WebClientEx(TimeOut);
            string UrlText = HttpUtility.UrlDecode(_web.DownloadString(UrlString));
            List<string> HashAddressList = GetHashAddress(UrlText);
            if (HashAddressList.Count == 0)
            {
                // Matches double-quoted sources with 5 to 50 characters before ".js?" and up to 20
                // after, so only scripts with a query string are fetched.
                string RegJs = "src=\".{5,50}\\.js\\?" +
                    ".{0,20}\"";
                MatchCollection Matches = Regex.Matches(UrlText, RegJs, RegexOptions.IgnoreCase);
                if (Matches.Count > 0)
                {
                    Uri PageUrl = new Uri(UrlString);
                    foreach (Match item in Matches)
                    {
                        string SafeJsAddress = new Uri(PageUrl, item.Value.Substring("src=".Length)
                            .TrimEnd('"').TrimStart('"')).AbsoluteUri;
                        UrlText = HttpUtility.UrlDecode(_web.DownloadString(SafeJsAddress))
                            .Replace("%u", "\\u");
                        try
                        {
                            UrlText = Regex.Unescape(UrlText);
                        }
                        catch (ArgumentException)
                        {
                            // A script escape that Unescape does not know (such as \d in a regex
                            // literal) leaves the text as it is; GetHashAddress unescapes each match.
                        }
                        // Each script reports its own batch; NotifyUpdata ignores the empty ones.
                        NotifyUpdata(GetHashAddress(UrlText), Version);
                    }
                }
            }
            else
            {
                NotifyUpdata(HashAddressList, Version);
            }
            _web.Dispose();
        }
        private List<string> GetHashAddress(string UrlText)
        {
            List<string> DownLoadAddressList = new List<string>();
            string RegHashList = "bdhd://\\d+?\\|\\w{32}\\|.+?\\.rmvb";

            MatchCollection Matches = Regex.Matches(UrlText, RegHashList, RegexOptions.IgnoreCase);
            if (Matches.Count > 0)
            {
                foreach (Match item in Matches)
                {
                    DownLoadAddressList.Add(Regex.Unescape(item.Value));
                }
            }
            return DownLoadAddressList;
        }
        // Synchronised: the history list is shared by every worker thread and by BeginSearch.
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void NotifyUpdata(List<string> AddressList, int Version)
        {
            // Empty batches and batches carrying an older search's version are ignored.
            if (AddressList.Count > 0 && Version == SearchVersion)
            {
                List<string> TempDataList = new List<string>();
                foreach (string item in AddressList)
                {
                    if (FilterEqualsMember)
                    {
                        // Both lists are searched linearly, so each check grows with the number of
                        // addresses already reported.
                        if (!TempDataList.Contains(item) && !HistoryDataMemberList.Contains(item))
                        {
                            TempDataList.Add(item);
                        }
                    }
                    else
                    {
                        TempDataList.Add(item);
                    }
                }
                // The history grows even when filtering is off, so switching filtering on
                // mid-search still sees earlier addresses.
                HistoryDataMemberList.AddRange(TempDataList);
                if (TempDataList.Count > 0 && OnSearchDataChange != null)
                {
                    OnSearchDataChange(this, TempDataList);
                }
            }
        }
    }
    public delegate void OnSearchDataChangeDelegate(object sender, List<string> AddressList);
    /// <summary>
    /// WebClient that applies a timeout to each request and decodes pages by their declared
    /// charset.
    /// </summary>
    class WebClientEx : WebClient
    {

        public WebClientEx()
        {
        }
        public WebClientEx(int Timeout)
        {
            TimeOut = Timeout;

        }
        public int TimeOut { get; set; }

        protected override System.Net.WebRequest GetWebRequest(Uri address)
        {
            WebRequest objWebRequest = base.GetWebRequest(address);
            // A timeout of zero or less leaves the request's own default in place.
            if (TimeOut > 0)
            {
                objWebRequest.Timeout = TimeOut;
            }
            // POST requests get form encoding when no content type was set.
            if (objWebRequest is HttpWebRequest && objWebRequest.Method.ToLower() == "post")
            {
                if (string.IsNullOrEmpty(objWebRequest.ContentType))
                {
                    objWebRequest.ContentType = "application/x-www-form-urlencoded";
                }
            }
            return objWebRequest;

        }
        public string DownloadString(string Url)
        {
            try
            {
                //通过下载到内存  来检测真实编码方式
                byte[] DataByte = this.DownloadData(Url);
                // This first decoding with the system code page serves only to find a charset
                // declaration; when one is found, the bytes are decoded again with it.
                string StringData = Encoding.Default.GetString(DataByte);
                string CharSet = "charset=.+?\"";
                // Takes the text after "charset=" up to the next double quote, e.g.
                // `charset=gb2312"` and `charset="gb2312"` both give "gb2312"; a charset value
                // followed by other attributes before the quote is not trimmed.
                string CharSetResult = Regex.Match(StringData, CharSet, RegexOptions.IgnoreCase).Value
                    .TrimEnd('"').ToLower().Replace("charset=", string.Empty).TrimStart('"');
                if (!string.IsNullOrEmpty(CharSetResult))
                {
                    //chartset存在则 以正确解码
                    StringData = Encoding.GetEncoding(CharSetResult).GetString(DataByte);
                }
                return StringData;
            }
            catch
            {
                // Any failure, whether in the download or from an unknown charset name, yields an
                // empty string, which callers treat as a page with no matches.
                return string.Empty;
            }


        }
        /// <summary>
        /// Decodes with the given encoding and skips charset detection; failures also give an empty
        /// string.
        /// </summary>
        public string DownloadString(string Url, Encoding encoding)
        {
            try
            {
                byte[] DataByte = this.DownloadData(Url);
                return encoding.GetString(DataByte);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
