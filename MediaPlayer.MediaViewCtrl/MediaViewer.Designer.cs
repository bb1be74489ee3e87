namespace MediaPlayer.MediaViewCtrl
{
    partial class MediaViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaViewer));
            this.Web = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // Web
            // 
            this.Web.IsWebBrowserContextMenuEnabled = false;
            this.Web.Location = new System.Drawing.Point(0, 0);
            this.Web.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web.Name = "Web";
            this.Web.ScriptErrorsSuppressed = true;
            this.Web.Size = new System.Drawing.Size(184, 99);
            this.Web.TabIndex = 0;
            // 
            // MediaViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.Web);
            this.DoubleBuffered = true;
            this.Name = "MediaViewer";
            this.Size = new System.Drawing.Size(621, 361);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.WebBrowser Web;
    }
}
