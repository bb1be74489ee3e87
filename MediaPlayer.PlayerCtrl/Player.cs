/*
 * Plays media inside a WebBrowser by writing an HTML page that embeds an object, identified by its
 * class id, with the source as its URL parameter and autoplay set. The constructor first navigates
 * to a blank page and then writes a page with an empty source. Play rewrites the whole page,
 * replacing whatever the old page held. The switch label swaps between two embedded bitmaps on
 * hover and passes its clicks on as OnButtonSwitchClick, with the control as sender.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MediaPlayer.PlayerCtrl
{
    //切换按钮单击的回掉处理
    public delegate void OnButtonSwitchClickDelegate(object sender, EventArgs e);

    public partial class Player : UserControl
    {
        public Player()
        {
            InitializeComponent();//缺省调用
            Web.Navigate("about://blank");//先导航到空白页，否则Web.DocumentText会报规范错误。
            InitDocumentString(string.Empty);
            //InitEvent

            Button_Switch.MouseEnter += new EventHandler(Button_Switch_MouseEnter);//鼠标移上。
            Button_Switch.MouseLeave += new EventHandler(Button_Switch_MouseLeave);//鼠标移出。

            Button_Switch.Click += new EventHandler(Button_Switch_Click);//鼠标单击有效点击。
        }

        /// <summary>
        /// Each call replaces the entire document, so the embedded object is created anew rather
        /// than given a new source; the Url is HTML-encoded before it goes into the parameter
        /// value.
        /// </summary>
        void InitDocumentString(string Url)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<style type=""text/css"">");
            sb.AppendLine(@"html, body{ height: 100%; overflow: auto;}");
            sb.AppendLine(@"body { padding: 0; margin: 0;} </style>");
            sb.AppendLine(@"<object classid=""clsid:02E2D748-67F8-48B4-8AB4-0A085374BB99"" width=""100%"" height=""100%"" id=""Player"" name=""Player"">");

            //设置参数。
            sb.AppendLine("<PARAM NAME='URL' VALUE='" + WebUtility.HtmlEncode(Url) + @"'>");
            // Autoplay is set to 1 for every page, including the empty-source page written by the
            // constructor.
            sb.AppendLine(@"<PARAM NAME='Autoplay' VALUE='1'>");

            sb.AppendLine("</object>");

            this.Web.DocumentText = sb.ToString();
        }

        /// <summary>
        /// 播放源。
        /// </summary>
        /// <param name="Url"></param>
        public void Play(string Url)
        {
            // Calling Play again with the same Url still rebuilds and reloads the page.
            InitDocumentString(Url);
        }

        /// <summary>
        /// 按钮鼠标移出事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Switch_MouseLeave(object sender, EventArgs e)
        {
            // The resource name is resolved against the Player type's namespace, so moving either
            // breaks the lookup.
            // The replaced image is disposed once the new one is set.
            using (Image Old = Button_Switch.Image)
                Button_Switch.Image = new Bitmap(GetType(), "Switch.png");
        }

        /// <summary>
        /// Works like MouseLeave but with the hover bitmap; a new Bitmap is read from the assembly
        /// resources on each enter and is never cached.
        /// </summary>
        void Button_Switch_MouseEnter(object sender, EventArgs e)
        {
            using (Image Old = Button_Switch.Image)
                Button_Switch.Image = new Bitmap(GetType(), "SwitchHover.png");
        }

        void Button_Switch_Click(object sender, EventArgs e)
        {
            // Raising is skipped when no handler is attached, and handlers get a new empty
            // EventArgs instead of the click's own e.
            if (OnButtonSwitchClick != null)
                OnButtonSwitchClick(this, new EventArgs());
        }
    }
}
