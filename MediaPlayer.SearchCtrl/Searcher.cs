/*
 * A user control that searches for media by keyword and lists the result addresses, alongside
 * movie and TV browsing views. A search starts either from Enter in the combo box or from a title
 * picked in either viewer; both paths call BeginSearch, clear the list and bring it to the front.
 * The engine then raises OnSearchDataChange with batches of addresses, which are wrapped as list
 * items and appended on the UI thread. Right-clicking a result stores it and attaches the context
 * menu, whose play item raises OnMediaSelectToPlay with that result's URL. The two viewers and the
 * list share Panel1, docked Fill, so BringToFront decides which one is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MediaPlayer.ListviewExtend;
using MediaPlayer.SearchEngine;

namespace MediaPlayer.SearchCtrl
{
    //切换按钮单击的回掉处理
    public delegate void OnButtonSwitchClick(object sender, EventArgs e);

    //选中影视播放的回掉处理
    public delegate void OnMediaSelectToPlayDelegate(object sender, string MediaUrl);

    public partial class Searcher : UserControl
    {
        /// <summary>
        /// 委托执行完成后执行UI用
        /// </summary>
        private delegate void OnUpdataUIDelegate();

        /// <summary>
        /// The engine is owned by this control, and its data event is hooked in the constructor
        /// before any search can begin.
        /// </summary>
        Enginer SearchEngine = new Enginer();
        /// <summary>
        /// Kept until the next right-click on a sub-item; a right-click on empty space detaches the
        /// menu rather than clearing this field.
        /// </summary>
        SubItemEx CurrentSubItemEx=null;  //右键选中的文件

        public Searcher()
        {
            InitializeComponent();

            //设置右键菜单打开
            listViewEx.OnSubItemMouseUp += new OnSubItemMouseUpDelegate(listViewEx_OnSubItemMouseUp);

            //显示系列
            Button_Switch.MouseEnter   += new EventHandler(Button_Switch_MouseEnter);
            Button_Switch.MouseLeave   += new EventHandler(Button_Switch_MouseLeave);
            Button_Switch.Click        += new EventHandler(Button_Switch_Click);

            //文本输入搜索
            comboBox_Search.KeyPress   += new KeyPressEventHandler(comboBox_Search_KeyPress);

            //界面类的搜索
            MovieViewer.OnMediaSelectToSearch += new MediaViewCtrl.OnMediaSelectToSearch(mediaViewer_OnMediaSelectToSearch);
            TVViewer.OnMediaSelectToSearch    += new MediaViewCtrl.OnMediaSelectToSearch(mediaViewer_OnMediaSelectToSearch);

            // Subscribing before ShowMedia ensures that results from any search, including one
            // started from a viewer, reach the list.
            this.SearchEngine.OnSearchDataChange += new OnSearchDataChangeDelegate(SearchEngine_OnSearchDataChange);
            this.SearchEngine.TimeOut            = 2000;
            this.SearchEngine.FilterEqualsMember = true;

            // MovieViewer was added to Panel1 first, so it sits on top of the z-order and is the
            // view shown until a link or a search brings another forward.
            MovieViewer.ShowMedia();
            TVViewer.ShowMedia();
        }

        /// <summary>
        /// 在界面上选中进行搜索 及列表选择行
        /// </summary>
        private void mediaViewer_OnMediaSelectToSearch(object sender, string MediaName)
        {
            //搜索框显示
            this.comboBox_Search.Text = "正在搜索 " + MediaName;

            //搜索
            this.SearchEngine.BeginSearch(MediaName);

            //搜索结果列表初始化
            this.listViewEx.Items.Clear();
            // Old results are cleared now because later batches are only appended, never replaced.
            this.listViewEx.BringToFront();
        }

        #region 系列事件 - 鼠标右键选中事件、播放菜单、关于菜单
        private void listViewEx_OnSubItemMouseUp(object sender, SubItemEx SubItem)
        {
            // A null sub-item means the mouse-up was not on a result, so the menu is removed to
            // keep it from opening over empty space.
            if (SubItem == null)
            {
                this.listViewEx.ContextMenuStrip = null;
                return;
            }
            this.CurrentSubItemEx            = SubItem;
            this.listViewEx.ContextMenuStrip = this.contextMenuStrip;
        }

        private void 播放PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens if no result has been right-clicked yet or if no one has subscribed.
            if (this.CurrentSubItemEx != null&& this.OnMediaSelectToPlay != null)
            {
                this.OnMediaSelectToPlay(this, this.CurrentSubItemEx.URL);
            }
        }

        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string AboutText  = "播放引擎：百度影音    搜索引擎：搜狗搜索\r\nMediaPlayer Ver 1.0.1 cyrivo 2012/1/7";
            MessageBox.Show(AboutText,"关于MediaPlayer");
        }
        #endregion

        #region 右按钮切换界面

        private void Button_Switch_MouseLeave(object sender, EventArgs e)
        {
            // The resource name is resolved against the namespace of the runtime type, so a
            // subclass in another namespace looks elsewhere.
            // The replaced image is disposed once the new one is set.
            using (System.Drawing.Image Old = this.Button_Switch.Image)
                this.Button_Switch.Image = new System.Drawing.Bitmap(this.GetType(), "Switch.png");
        }

        private void Button_Switch_MouseEnter(object sender, EventArgs e)
        {
            // The using block disposes the previous image only after the new one has been
            // assigned, so the label never shows a disposed image.
            using (System.Drawing.Image Old = this.Button_Switch.Image)
                this.Button_Switch.Image = new System.Drawing.Bitmap(this.GetType(), "SwitchHover.png");
        }

        private void Button_Switch_Click(object sender, EventArgs e)
        {
            if (this.OnButtonSwitchClick != null)
            {
                this.OnButtonSwitchClick(this, new EventArgs());
            }
        }
        #endregion

        #region 搜索功能集合
        //当搜索框输入enter触发

        private void comboBox_Search_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车搜索
            if (e.KeyChar == '\r')
            {
                // Trimming makes whitespace-only input count as empty, so it starts no search; "
                // abc " searches for "abc".
                string MediaName = this.comboBox_Search.Text.Trim();
                if (!string.IsNullOrEmpty(MediaName))
                {
                    this.SearchEngine.BeginSearch(MediaName);

                    this.listViewEx.Items.Clear();
                    this.listViewEx.BringToFront();
                }
            }
        }

        //新增搜索数据响应事件
        private void SearchEngine_OnSearchDataChange(object sender, List<string> AddressList)
        {
            // Items are built on the calling thread, and only the finished array is handed to the
            // UI thread.
            List<ListViewItem> ItemList = new List<ListViewItem>();
            foreach (string s in AddressList)
            {
                SubItemEx Item = new SubItemEx();
                Item.URL = s;
                ItemList.Add(Item.ToListViewItem());
            }

            // BeginInvoke queues the append on the control's thread without waiting, so the engine
            // may raise this event from a worker thread; each batch adds to the list until the
            // next search clears it.
            this.BeginInvoke(new OnUpdataUIDelegate(() =>
            {
                this.listViewEx.BeginUpdate();
                this.listViewEx.Items.AddRange(ItemList.ToArray());
                this.listViewEx.EndUpdate();
            }));
        }
        #endregion

        #region 切换界面

        private void link_Movie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.MovieViewer.BringToFront();
        }

        private void link_TV_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.TVViewer.BringToFront();
        }

        private void link_SearchResult_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.listViewEx.BringToFront();
        }
        #endregion
    }
}
