namespace MediaPlayer.SearchCtrl
{
    partial class Searcher
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components          = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Searcher));
            this.contextMenuStrip    = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.播放PToolStripMenuItem  = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.关于AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer  = new System.Windows.Forms.SplitContainer();
            this.MovieViewer     = new MediaPlayer.MediaViewCtrl.MediaViewer();
            this.listViewEx      = new MediaPlayer.ListviewExtend.ListViewEx();
            this.columnHeader1   = new System.Windows.Forms.ColumnHeader();
            this.TVViewer        = new MediaPlayer.MediaViewCtrl.MediaViewer();
            this.link_SearchResult   = new System.Windows.Forms.LinkLabel();
            this.link_TV             = new System.Windows.Forms.LinkLabel();
            this.link_Movie          = new System.Windows.Forms.LinkLabel();
            this.label_keyword   = new System.Windows.Forms.Label();
            this.Button_Switch   = new System.Windows.Forms.Label();
            this.comboBox_Search = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuStrip
            //
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.播放PToolStripMenuItem,
            this.toolStripSeparator1,
            this.关于AToolStripMenuItem});
            this.contextMenuStrip.Name    = "contextMenuStrip";
            this.contextMenuStrip.Size    = new System.Drawing.Size(117, 54);
            //
            // 播放PToolStripMenuItem
            //
            this.播放PToolStripMenuItem.Name  = "播放PToolStripMenuItem";
            this.播放PToolStripMenuItem.Size  = new System.Drawing.Size(116, 22);
            this.播放PToolStripMenuItem.Text  = "播放(&P)";
            this.播放PToolStripMenuItem.Click += new System.EventHandler(this.播放PToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name  = "toolStripSeparator1";
            this.toolStripSeparator1.Size  = new System.Drawing.Size(113, 6);
            //
            // 关于AToolStripMenuItem
            //
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            this.关于AToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.关于AToolStripMenuItem.Text = "关于(&A)";
            this.关于AToolStripMenuItem.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            //
            // splitContainer
            //
            this.splitContainer.BackColor    = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitContainer.Dock         = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel   = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location     = new System.Drawing.Point(0, 0);
            this.splitContainer.Name         = "splitContainer";
            this.splitContainer.Orientation  = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer.Panel1
            //
            this.splitContainer.Panel1.Controls.Add(this.MovieViewer);
            this.splitContainer.Panel1.Controls.Add(this.listViewEx);
            this.splitContainer.Panel1.Controls.Add(this.TVViewer);
            //
            // splitContainer.Panel2
            //
            this.splitContainer.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer.Panel2.BackgroundImage")));
            this.splitContainer.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer.Panel2.Controls.Add(this.link_SearchResult);
            this.splitContainer.Panel2.Controls.Add(this.link_TV);
            this.splitContainer.Panel2.Controls.Add(this.link_Movie);
            this.splitContainer.Panel2.Controls.Add(this.label_keyword);
            this.splitContainer.Panel2.Controls.Add(this.Button_Switch);
            this.splitContainer.Panel2.Controls.Add(this.comboBox_Search);
            this.splitContainer.Size      = new System.Drawing.Size(710, 278);
            this.splitContainer.SplitterDistance = 232;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex  = 2;
            //
            // MovieViewer
            //
            this.MovieViewer.BackColor    = System.Drawing.Color.White;
            this.MovieViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MovieViewer.BackgroundImage")));
            this.MovieViewer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MovieViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MovieViewer.Location = new System.Drawing.Point(0, 0);
            this.MovieViewer.MediaViewState = MediaPlayer.MediaViewCtrl.MediaState.Movie;
            this.MovieViewer.Name         = "MovieViewer";
            this.MovieViewer.Size         = new System.Drawing.Size(710, 232);
            this.MovieViewer.TabIndex     = 2;
            //
            // listViewEx
            //
            this.listViewEx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listViewEx.BackgroundImage")));
            this.listViewEx.BackgroundImageTiled = true;
            this.listViewEx.BorderStyle   = System.Windows.Forms.BorderStyle.None;
            this.listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewEx.Dock          = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx.Font          = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewEx.HeaderStyle   = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewEx.Location      = new System.Drawing.Point(0, 0);
            this.listViewEx.Name          = "listViewEx";
            this.listViewEx.OwnerDraw     = true;
            this.listViewEx.Size          = new System.Drawing.Size(710, 232);
            this.listViewEx.SubItemBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("listViewEx.SubItemBackgroundImage")));
            this.listViewEx.SubItemFont   = new System.Drawing.Font("楷体", 16F);
            this.listViewEx.TabIndex      = 1;
            this.listViewEx.UseCompatibleStateImageBehavior = false;
            this.listViewEx.View          = System.Windows.Forms.View.Details;
            //
            // columnHeader1
            //
            this.columnHeader1.Width      = 670;
            //
            // TVViewer
            //
            this.TVViewer.BackColor       = System.Drawing.Color.White;
            this.TVViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TVViewer.BackgroundImage")));
            this.TVViewer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TVViewer.Dock            = System.Windows.Forms.DockStyle.Fill;
            this.TVViewer.Location        = new System.Drawing.Point(0, 0);
            this.TVViewer.MediaViewState  = MediaPlayer.MediaViewCtrl.MediaState.TV;
            this.TVViewer.Name            = "TVViewer";
            this.TVViewer.Size            = new System.Drawing.Size(710, 232);
            this.TVViewer.TabIndex        = 3;
            //
            // link_SearchResult
            //
            this.link_SearchResult.ActiveLinkColor = System.Drawing.Color.Gray;
            this.link_SearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.link_SearchResult.AutoSize = true;
            this.link_SearchResult.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.link_SearchResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.link_SearchResult.Font   = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link_SearchResult.LinkColor = System.Drawing.Color.White;
            this.link_SearchResult.Location = new System.Drawing.Point(542, 16);
            this.link_SearchResult.Name      = "link_SearchResult";
            this.link_SearchResult.Size      = new System.Drawing.Size(63, 14);
            this.link_SearchResult.TabIndex  = 6;
            this.link_SearchResult.TabStop   = true;
            this.link_SearchResult.Text      = "搜索结果";
            this.link_SearchResult.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_SearchResult_LinkClicked);
            //
            // link_TV
            //
            this.link_TV.ActiveLinkColor = System.Drawing.Color.Gray;
            this.link_TV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.link_TV.AutoSize         = true;
            this.link_TV.BackColor        = System.Drawing.Color.FromArgb(48, 48, 48);
            this.link_TV.Cursor           = System.Windows.Forms.Cursors.Hand;
            this.link_TV.Font             = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link_TV.LinkColor        = System.Drawing.Color.White;
            this.link_TV.Location         = new System.Drawing.Point(452, 17);
            this.link_TV.Name             = "link_TV";
            this.link_TV.Size             = new System.Drawing.Size(63, 14);
            this.link_TV.TabIndex         = 5;
            this.link_TV.TabStop          = true;
            this.link_TV.Text             = "电视剧场";
            this.link_TV.LinkClicked      += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_TV_LinkClicked);
            //
            // link_Movie
            //
            this.link_Movie.ActiveLinkColor = System.Drawing.Color.Gray;
            this.link_Movie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.link_Movie.AutoSize      = true;
            this.link_Movie.BackColor     = System.Drawing.Color.FromArgb(48, 48, 48);
            this.link_Movie.Cursor        = System.Windows.Forms.Cursors.Hand;
            this.link_Movie.Font          = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link_Movie.LinkColor     = System.Drawing.Color.White;
            this.link_Movie.Location      = new System.Drawing.Point(362, 17);
            this.link_Movie.Name          = "link_Movie";
            this.link_Movie.Size          = new System.Drawing.Size(63, 14);
            this.link_Movie.TabIndex      = 4;
            this.link_Movie.TabStop       = true;
            this.link_Movie.Text          = "热门电影";
            this.link_Movie.LinkClicked   += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_Movie_LinkClicked);
            //
            // label_keyword
            //
            this.label_keyword.AutoSize   = true;
            this.label_keyword.BackColor  = System.Drawing.Color.FromArgb(48, 48, 48);
            this.label_keyword.Cursor     = System.Windows.Forms.Cursors.Hand;
            this.label_keyword.Font       = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_keyword.ForeColor  = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label_keyword.Location   = new System.Drawing.Point(60, 17);
            this.label_keyword.Name       = "label_keyword";
            this.label_keyword.Size       = new System.Drawing.Size(41, 12);
            this.label_keyword.TabIndex   = 3;
            this.label_keyword.Text       = "关键字";
            this.label_keyword.TextAlign  = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Button_Switch
            //
            this.Button_Switch.Anchor     = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Switch.BackColor  = System.Drawing.Color.FromArgb(48, 48, 48);
            this.Button_Switch.Image      = ((System.Drawing.Image)(resources.GetObject("Button_Switch.Image")));
            this.Button_Switch.Location   = new System.Drawing.Point(623, 10);
            this.Button_Switch.Name       = "Button_Switch";
            this.Button_Switch.Size       = new System.Drawing.Size(24, 24);
            this.Button_Switch.TabIndex   = 1;
            //
            // comboBox_Search
            //
            this.comboBox_Search.Anchor   = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Search.Font     = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Search.FormattingEnabled = true;
            this.comboBox_Search.Location = new System.Drawing.Point(107, 14);
            this.comboBox_Search.Name     = "comboBox_Search";
            this.comboBox_Search.Size     = new System.Drawing.Size(226, 18);
            this.comboBox_Search.TabIndex = 0;
            this.comboBox_Search.Text     = "影片名、电视剧名";
            //
            // Searcher
            //
            this.AutoScaleDimensions      = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode            = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name                     = "Searcher";
            this.Size                     = new System.Drawing.Size(710, 278);
            this.contextMenuStrip.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private MediaPlayer.ListviewExtend.ListViewEx listViewEx;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 播放PToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox_Search;
        private System.Windows.Forms.Label Button_Switch;
        public event MediaPlayer.SearchCtrl.OnMediaSelectToPlayDelegate OnMediaSelectToPlay;
        public event OnButtonSwitchClick OnButtonSwitchClick;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 关于AToolStripMenuItem;
        private MediaViewCtrl.MediaViewer MovieViewer;
        private MediaViewCtrl.MediaViewer TVViewer;
        private System.Windows.Forms.LinkLabel link_Movie;
        private System.Windows.Forms.Label label_keyword;
        private System.Windows.Forms.LinkLabel link_SearchResult;
        private System.Windows.Forms.LinkLabel link_TV;


    }
}
