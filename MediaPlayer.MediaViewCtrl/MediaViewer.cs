/*
 * Hosts a web browser that shows a movie or TV listing page, hides the page's surrounding sections
 * and reports a clicked title to subscribers. ShowMedia picks the page from MediaViewState. Each
 * navigation hides the browser, and progress or resize events rerun AdjustDIV, which shows it
 * again only once every expected element is present. A link that would open a new window is
 * cancelled and turned into a title raised through the search event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MediaPlayer.MediaViewCtrl
{
    //播放类型
    public enum MediaState
    {
        Movie,
        TV
    }

    //选择影视后进行搜索的回掉处理
    public delegate void OnMediaSelectToSearch(object sender, String MediaName);

    public partial class MediaViewer : UserControl
    {
        private const String MovieViewURL = @"http://v.sogou.com/mlist/_0a__.html";
        private const String TVViewURL = @"http://v.sogou.com/tlist/__0_.html";
        private OnMediaSelectToSearch onSearch; 

        /// <summary>
        /// Subscriptions go to the private onSearch delegate, which Web_NewWindow invokes.
        /// </summary>
        public event OnMediaSelectToSearch OnMediaSelectToSearch
        {
            add { this.onSearch += value; }
            remove { this.onSearch -= value; }
        }

        public MediaState MediaViewState { get; set; }

        public MediaViewer()
        {
            InitializeComponent();
            this.SizeChanged += new EventHandler(MediaViewer_SizeChanged);
            this.Web.Navigated += new WebBrowserNavigatedEventHandler(Web_Navigated);
            this.Web.NewWindow += new CancelEventHandler(Web_NewWindow);
            this.Web.ProgressChanged += new WebBrowserProgressChangedEventHandler(Web_ProgressChanged);

        }

        //视频页面显示
        public void ShowMedia()
        {
            // Any state other than Movie, including TV, loads the TV listing.
            if (MediaViewState == MediaState.Movie)
            {
                this.Web.Navigate(MovieViewURL);
            }
            else
            {
                this.Web.Navigate(TVViewURL);
            }
        }

        private void Web_NewWindow(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the link from opening outside this control, even when no handler is
            // attached.
            e.Cancel = true;
            if (onSearch != null)
            {
                // StatusText is used as the link target to look for in the page source.
                String MovieName = this.Web.StatusText; 
                // The page source is decoded as gb2312 before the regex search.
                StreamReader reader  = new StreamReader(this.Web.DocumentStream,System.Text.Encoding.GetEncoding("gb2312"));
                String content = reader.ReadToEnd();
                reader.Close();
                // Lazily matches from the escaped link target up to the first title attribute
                // after it.
                String pattern = "href=\"" + Regex.Escape(MovieName) + ".+?title=\".+?\"";
                MovieName = Regex.Match(content, pattern, RegexOptions.IgnoreCase).Value;
                pattern = "title=\".+?\"";
                String TitleString = Regex.Match(MovieName, pattern).Value.Replace("title=\"", String.Empty);
                // TrimEnd drops the closing quote; with no match every step yields an empty string
                // and no event is raised.
                MovieName = TitleString.TrimEnd(new char[] { '"' });
                if (!String.IsNullOrEmpty(MovieName))
                {
                    onSearch(this, MovieName);
                }
            }
        }

        private void Web_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Progress can be reported before the first document exists.
            if (this.Web.Document != null)
                AdjustDIV();
        }

       

        private void AdjustDIV()
        {    
            HtmlElement headerDIV = this.Web.Document.All["header"];
            HtmlElement navDIV = this.Web.Document.All["nav"];
            HtmlElement topbarDIV = this.Web.Document.All["topbar"];
            HtmlElement footerDiV = this.Web.Document.All["footer"];
            HtmlElement sidebarDIV = this.Web.Document.All["sidebar"];
            HtmlElement locDiv = this.Web.Document.All["loc"];
            HtmlElement mainDiV = this.Web.Document.All["main"];
            String hideSTR = @"display:none;";
            // Centres a 706-pixel-wide main element: at width 1000 the left offset is (1000-706)/2
            // = 147.
            String adjustSTR = String.Format(@"left:{0}px;top:0px;position:absolute;", (this.Width - 706) / 2);

            // Styles apply only when all seven elements exist; otherwise the browser stays hidden.
            if (headerDIV != null && locDiv !=null && navDIV !=null && topbarDIV !=null && footerDiV!= null &&sidebarDIV != null && mainDiV!=null)
            {
                headerDIV.Style = hideSTR;
                navDIV.Style = hideSTR;
                topbarDIV.Style = hideSTR;
                footerDiV.Style = hideSTR;
                sidebarDIV.Style = hideSTR;
                locDiv.Style = hideSTR;
                mainDiV.Style = adjustSTR;
                this.Web.Visible = true;
            }
            

        }

        private void Web_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Stays hidden until AdjustDIV finishes restyling the new page.
            this.Web.Visible = false;
        }

        private void MediaViewer_SizeChanged(object sender, EventArgs e)
        {
            // The browser is made 35 wider and 20 taller than the control, so 621x361 gives
            // 656x381.
            this.Web.Size = new Size(this.Width+35, this.Height+20);
            if (this.Web != null && this.Web.Document != null)
            {
                
                AdjustDIV();

            }
            
        }

    }
}
