/*
 * Switches one window between a Player view and a Searcher view, both docked to fill the same
 * area, by sending the hidden one to the back. The P2P service runs while the Player is in front
 * and is suspended while searching. Picking a search result shows the Player and starts playback.
 */
using System;
using System.Windows.Forms;
using MediaPlayer.PlayerCtrl;
using MediaPlayer.SearchCtrl;

namespace MediaPlayer
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // Event Hook
            Player.OnButtonSwitchClick += new OnButtonSwitchClickDelegate(Player_OnButtonSwitchClick);
            Searcher.OnButtonSwitchClick += new OnButtonSwitchClick(Searcher_OnButtonSwitchClick);
            Searcher.OnMediaSelectToPlay += new OnMediaSelectToPlayDelegate(Searcher_OnMediaSelectToPlay);
        }
        void Searcher_OnMediaSelectToPlay(object sender, string MediaUrl)
        {
            // The service is resumed before playback starts, because the Searcher's switch handler
            // suspended it.
            PlayerHelper.ResumeP2PServer();
            Searcher.SendToBack(); // 把Searcher置于底层
            Player.Play(MediaUrl);
            // The title is the third '|'-separated field: "a|b|c" gives "MediaPlayer--c". A URL
            // with fewer than two '|' throws IndexOutOfRangeException.
            this.Text = string.Format("MediaPlayer--{0}", MediaUrl.Split('|')[2]);
        }
        void Searcher_OnButtonSwitchClick(object sender, EventArgs e)
        {
            PlayerHelper.ResumeP2PServer();
            Searcher.SendToBack(); // 把Searcher置于底层
        }
        void Player_OnButtonSwitchClick(object sender, EventArgs e)
        {
            PlayerHelper.SuspendP2PServer();
            Player.SendToBack(); // 把Player置于底层
        }
        private void MainForm_ForeColorChanged(object sender, EventArgs e)
        {
            // Any ForeColor change hides the whole window.
            this.Visible = false;
        }
    }
}
