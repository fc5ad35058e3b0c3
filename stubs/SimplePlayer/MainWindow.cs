// Stand-in for the third-party media player window (SimplePlayer.MainWindow): it plays nothing but
// shows the file it was given, its volume and play/pause state, and appends one line per call to
// the file named by SCOREMASTER_MEDIA_LOG (if set).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SimplePlayer
{
    public class MainWindow : Form
    {
        private readonly Label lblFile = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Arial", 14F) };
        private readonly Label lblVolume = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button btnPlayPause = new Button { Text = "Play/Pause", Dock = DockStyle.Left, Width = 100 };
        private readonly Button btnClose = new Button { Text = "Close", Dock = DockStyle.Right, Width = 100 };
        private bool playing;
        private int volume = 100;

        public event EventHandler eventData;

        public bool HiddenMode { get; set; }
        public string FileName { get; set; }
        public bool SecondaryDisplay { get; set; }

        public MainWindow()
        {
            this.Text = "Media Player";
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.Size = new Size(640, 400);
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bar.Controls.Add(btnPlayPause);
            bar.Controls.Add(btnClose);
            this.Controls.Add(lblFile);
            this.Controls.Add(lblVolume);
            this.Controls.Add(bar);
            btnPlayPause.BackColor = btnClose.BackColor = SystemColors.Control;
            btnPlayPause.ForeColor = btnClose.ForeColor = SystemColors.ControlText;
            btnPlayPause.Click += (s, e) => { PlayPauseAction(); eventData?.Invoke(this, EventArgs.Empty); };
            btnClose.Click += (s, e) => this.Close();
            ShowState();
        }

        public void PlaySoundFile(string file)
        {
            FileName = file;
            playing = true;
            Record("PlaySoundFile " + file + (HiddenMode ? " hidden" : ""));
        }

        public void SetVolume(int value)
        {
            volume = value;
            Record("SetVolume " + value);
        }

        public void StopPlayer()
        {
            playing = false;
            Record("StopPlayer");
        }

        public void PlayPauseAction()
        {
            playing = !playing;
            Record(playing ? "Play" : "Pause");
        }

        protected override void OnLoad(EventArgs e)
        {
            if (SecondaryDisplay)
                foreach (Screen screen in Screen.AllScreens)
                    if (!screen.Primary)
                    {
                        this.FormBorderStyle = FormBorderStyle.None;
                        this.StartPosition = FormStartPosition.Manual;
                        this.Bounds = screen.Bounds;
                        break;
                    }
            playing = true;
            Record("Show " + FileName + (SecondaryDisplay ? " secondary" : ""));
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Record("Close " + FileName);
            base.OnFormClosed(e);
        }

        private void Record(string line)
        {
            string log = Environment.GetEnvironmentVariable("SCOREMASTER_MEDIA_LOG");
            if (!string.IsNullOrEmpty(log)) File.AppendAllText(log, line + Environment.NewLine);
            ShowState();
        }

        private void ShowState()
        {
            lblFile.Text = (playing ? "Playing: " : "Paused: ") + FileName;
            lblVolume.Text = "Volume: " + volume;
        }
    }
}
