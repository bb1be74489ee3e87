namespace MediaPlayer
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Player = new MediaPlayer.PlayerCtrl.Player();
            this.Searcher = new MediaPlayer.SearchCtrl.Searcher();
            this.SuspendLayout();
            // 
            // Player
            // 
            this.Player.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Player.Location = new System.Drawing.Point(0, 0);
            this.Player.Name = "Player";
            this.Player.Size = new System.Drawing.Size(709, 442);
            this.Player.TabIndex = 0;
            // 
            // Searcher
            // 
            this.Searcher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Searcher.Location = new System.Drawing.Point(0, 0);
            this.Searcher.Name = "Searcher";
            this.Searcher.Size = new System.Drawing.Size(709, 442);
            this.Searcher.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 442);
            this.Controls.Add(this.Player);
            this.Controls.Add(this.Searcher);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MediaPlayer";
            this.ForeColorChanged += new System.EventHandler(this.MainForm_ForeColorChanged);
            this.ResumeLayout(false);
        }

        private MediaPlayer.PlayerCtrl.Player Player;
        private MediaPlayer.SearchCtrl.Searcher Searcher;
    }
}
