namespace MediaPlayer.PlayerCtrl
{
    partial class Player
    {
        private System.ComponentModel.IContainer components = null;

        public event OnButtonSwitchClickDelegate OnButtonSwitchClick;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Player));
            this.Web = new System.Windows.Forms.WebBrowser();
            this.Button_Switch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // Web
            //
            this.Web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Web.IsWebBrowserContextMenuEnabled = false;
            this.Web.Location = new System.Drawing.Point(0, 0);
            this.Web.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web.Name = "Web";
            this.Web.ScrollBarsEnabled = false;
            this.Web.Size = new System.Drawing.Size(500, 300);
            this.Web.TabIndex = 0;
            this.Web.WebBrowserShortcutsEnabled = false;
            //
            // Button_Switch
            //
            this.Button_Switch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Switch.Image = ((System.Drawing.Image)(resources.GetObject("Button_Switch.Image")));
            this.Button_Switch.Location = new System.Drawing.Point(412, 275);
            this.Button_Switch.Name = "Button_Switch";
            this.Button_Switch.Size = new System.Drawing.Size(24, 18);
            this.Button_Switch.TabIndex = 1;
            //
            // Player
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Button_Switch);
            this.Controls.Add(this.Web);
            this.Name = "Player";
            this.Size = new System.Drawing.Size(500, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser Web;
        private System.Windows.Forms.Label Button_Switch;

    }
}
