/*
 * Drives a real MainForm the way a user would, by calling its non-public event handlers through
 * reflection. The fixture setup starts one SiteStandIn on a free loopback port and makes it the
 * default web proxy for the whole run, while each test gets a fresh window that teardown disposes.
 * A test uses the Search, Hover, Link and Find helpers to act on controls, and WaitFor to pump the
 * message loop until results arrive. A panel counts as "shown" when it sits at index 0 of its
 * parent's Controls, which is the top of the z-order in WinForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MediaPlayer.ListviewExtend;
using MediaPlayer.Stubs;
using NUnit.Framework;

namespace MediaPlayer.Tests
{
    /// <summary>
    /// 每个用例打开一个 MainForm，像用户那样点按钮、链接和菜单；搜索经 http 代理交给站点替身。
    /// </summary>
    [TestFixture]
    public class JobTests
    {
        /// <summary>
        /// Started once per fixture and shared by all tests, unlike the window fields, which are
        /// reset for each test.
        /// </summary>
        private SiteStandIn Sites;
        private MainForm Window;
        private Control Player;
        private Control Searcher;

        [TestFixtureSetUp]
        public void StartSites()
        {
            // Binding to port 0 lets the OS choose a free port; the probe is stopped at once so
            // SiteStandIn can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // catalogue.txt is read from the folder that holds the SiteStandIn assembly.
            string folder = Path.GetDirectoryName(typeof(SiteStandIn).Assembly.Location);
            Sites = new SiteStandIn(port, Path.Combine(folder, "catalogue.txt"));
            Sites.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            // 替身与程序同在这个进程里：阻塞的下载不得占满线程池，让替身接不了连接
            ThreadPool.SetMinThreads(32, 32);
        }

        [TestFixtureTearDown]
        public void StopSites()
        {
            Sites.Stop();
        }

        [SetUp]
        public void OpenWindow()
        {
            Window = new MainForm();
            Window.Show();
            // Processing pending messages lets the newly shown form finish creating and laying out
            // its children before they are looked up.
            Application.DoEvents();
            // The string indexer looks up a direct child by Name and returns null if there is
            // none.
            Player = Window.Controls["Player"];
            Searcher = Window.Controls["Searcher"];
        }

        [TearDown]
        public void CloseWindow()
        {
            Window.Dispose();
        }

        [Test]
        public void StartShowsThePlayerInFront()
        {
            Assert.AreEqual("MediaPlayer", Window.Text);
            Assert.AreSame(Player, Window.Controls[0]);
        }

        [Test]
        public void PlayerSwitchShowsTheSearchPanel()
        {
            Label button = Find<Label>(Player, "Button_Switch");
            // Hover also asserts that the button image changes on mouse enter and again on mouse
            // leave.
            Hover(button);
            Raise(button, "OnClick", EventArgs.Empty);
            Assert.AreSame(Searcher, Window.Controls[0]);
        }

        [Test]
        public void SearchSwitchBringsThePlayerBack()
        {
            Raise(Find<Label>(Player, "Button_Switch"), "OnClick", EventArgs.Empty);
            Label button = Find<Label>(Searcher, "Button_Switch");
            Hover(button);
            Raise(button, "OnClick", EventArgs.Empty);
            Assert.AreSame(Player, Window.Controls[0]);
        }

        [Test]
        public void KeywordSearchListsEachAddressOnce()
        {
            // 紧接着上一次搜索再搜，上一次的结果不得混入；两次回车之间消息循环照常运行
            Search("friends");
            Application.DoEvents();
            ListViewEx list = Search("avatar");
            Assert.IsTrue(WaitFor(() => list.Items.Count >= 2));
            // A condition that is never met turns WaitFor into a one-second message-pumping pause,
            // so a late duplicate or stale row has time to appear before the rows are checked.
            WaitFor(() => false, 1000);
            List<string> rows = new List<string>();
            foreach (ListViewItem item in list.Items)
            {
                Match m = Regex.Match(((SubItemEx)item.SubItems[0]).URL, @"^bdhd://(\d+)\|\w{32}\|(.+\.rmvb)$");
                Assert.IsTrue(m.Success, ((SubItemEx)item.SubItems[0]).URL);
                rows.Add(m.Groups[1].Value + " " + m.Groups[2].Value);
            }
            // Avatar 的播放页直接写出地址（两次），Avatar Extended 的由 .js 载入
            CollectionAssert.AreEquivalent(new[] { "1572864000 Avatar.rmvb", "1782579200 Avatar Extended.rmvb" }, rows);
            Assert.AreSame(list, list.Parent.Controls[0]);
            using (Bitmap canvas = new Bitmap(list.Width, 60))
            using (Graphics g = Graphics.FromImage(canvas))
            {
                ListViewItem row = list.Items[0];
                // Draws the first cell into an offscreen 60-pixel-high bitmap; there is no assert,
                // so this step only checks that custom drawing does not throw.
                Raise(list, "OnDrawSubItem", new DrawListViewSubItemEventArgs(g, new Rectangle(0, 0, list.Width - 40, 56), row, row.SubItems[0], 0, 0, list.Columns[0], ListViewItemStates.Default));
            }
        }

        [Test]
        public void BlankBoxStartsNothingAndNoMatchListsNothing()
        {
            ListViewEx list = Search("   ");
            // A blank keyword must not bring the result list to the front.
            Assert.AreNotSame(list, list.Parent.Controls[0]);
            Search("无此影片");
            // This is a 1.5-second pump, after which the unmatched search must have shown the
            // list, and the list must be empty.
            WaitFor(() => false, 1500);
            Assert.AreSame(list, list.Parent.Controls[0]);
            Assert.AreEqual(0, list.Items.Count);
        }

        [Test]
        public void BrowseLinksShowThePagesAndATitleIsSearched()
        {
            Control movies = Find<Control>(Searcher, "MovieViewer");
            Control panel = movies.Parent;
            // 页面还没有文档时浏览器就报告进度
            Raise(Find<WebBrowser>(movies, "Web"), "OnProgressChanged", new WebBrowserProgressChangedEventArgs(0, 100));
            Raise(Find<LinkLabel>(Searcher, "link_TV"), "OnLinkClicked", Link(Find<LinkLabel>(Searcher, "link_TV")));
            Assert.AreSame(Find<Control>(Searcher, "TVViewer"), panel.Controls[0]);
            Raise(Find<LinkLabel>(Searcher, "link_Movie"), "OnLinkClicked", Link(Find<LinkLabel>(Searcher, "link_Movie")));
            Assert.AreSame(movies, panel.Controls[0]);
            // 页面上点中的片名由 MediaViewer 交给 Searcher 搜索
            Delegate onSearch = (Delegate)movies.GetType().GetField("onSearch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(movies);
            onSearch.DynamicInvoke(movies, "潜伏");
            ListViewEx list = Find<ListViewEx>(Searcher, "listViewEx");
            // The combo box text changes synchronously when the search starts, before any result
            // arrives.
            Assert.AreEqual("正在搜索 潜伏", Find<ComboBox>(Searcher, "comboBox_Search").Text);
            Assert.IsTrue(WaitFor(() => list.Items.Count == 3));
        }

        [Test]
        public void SearchResultLinkBringsTheListToFront()
        {
            LinkLabel link = Find<LinkLabel>(Searcher, "link_SearchResult");
            Raise(link, "OnLinkClicked", Link(link));
            ListViewEx list = Find<ListViewEx>(Searcher, "listViewEx");
            Assert.AreSame(list, list.Parent.Controls[0]);
        }

        [Test]
        public void PlayFromTheRowMenuShowsThePlayer()
        {
            Raise(Find<Label>(Player, "Button_Switch"), "OnClick", EventArgs.Empty);
            ListViewEx list = Search("friends");
            Assert.IsTrue(WaitFor(() => list.Items.Count == 2));
            // A right click inside the second row creates a row menu; a click 5 pixels below that
            // row's bottom edge (the list holds only two rows) must clear it; a third click
            // restores it.
            Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 100, list.Items[1].Bounds.Y + 2, 0));
            Assert.IsNotNull(list.ContextMenuStrip);
            Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 100, list.Items[1].Bounds.Bottom + 5, 0));
            Assert.IsNull(list.ContextMenuStrip);
            Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 100, list.Items[1].Bounds.Y + 2, 0));
            // The display name is the third |-separated field of the row's URL.
            string name = ((SubItemEx)list.Items[1].SubItems[0]).URL.Split('|')[2];
            list.ContextMenuStrip.Items[0].PerformClick();
            StringAssert.StartsWith("Friends第", name);
            // Playing a row sets the window title to "MediaPlayer--" followed by that name.
            Assert.AreEqual("MediaPlayer--" + name, Window.Text);
            Assert.AreSame(Player, Window.Controls[0]);
        }

        [Test]
        public void AboutMenuShowsTheAboutBox()
        {
            string shown = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                // The timer is started before the click, so its ticks still run if the click
                // blocks inside another form's message loop; the first open form that is not the
                // main window is recorded and closed.
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms)
                    {
                        if (box != Window)
                        {
                            shown = box.Text;
                            box.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                ContextMenuStrip menu = (ContextMenuStrip)Searcher.GetType().GetField("contextMenuStrip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Searcher);
                menu.Items[2].PerformClick();
            }
            // shown stays null if no other form appeared while the timer was running.
            Assert.AreEqual("关于MediaPlayer", shown);
        }

        private ListViewEx Search(string Keyword)
        {
            ComboBox box = Find<ComboBox>(Searcher, "comboBox_Search");
            box.Text = Keyword;
            // A '\r' key press stands for pressing Enter in the box; the list is returned whether
            // or not a search actually started.
            Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
            return Find<ListViewEx>(Searcher, "listViewEx");
        }

        private static void Hover(Label Button)
        {
            Image before = Button.Image;
            Raise(Button, "OnMouseEnter", EventArgs.Empty);
            Image entered = Button.Image;
            Raise(Button, "OnMouseLeave", EventArgs.Empty);
            Assert.AreNotSame(before, entered);
            Assert.AreNotSame(entered, Button.Image);
        }

        private static LinkLabelLinkClickedEventArgs Link(LinkLabel Label)
        {
            // Only the label's first link is used.
            return new LinkLabelLinkClickedEventArgs(Label.Links[0]);
        }

        private static T Find<T>(Control Parent, string Name) where T : Control
        {
            // The search covers all descendants and takes the first match; no match throws, and so
            // does a match of another type.
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        private static void Raise(object Target, string Method, object Args)
        {
            // The method is looked up by name among non-public instance methods and by the runtime
            // type of Args; a null Args throws at GetType.
            Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { Args.GetType() }, null)
                .Invoke(Target, new[] { Args });
        }

        private static bool WaitFor(Func<bool> Done, int Milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(Milliseconds);
            // Messages are pumped every 20 ms until the condition holds or the deadline passes (15
            // seconds by default).
            while (!Done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is evaluated once more, so a result that arrives exactly at the
            // deadline still counts as success.
            return Done();
        }
    }
}
