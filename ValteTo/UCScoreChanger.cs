/*
 * Keeps an integer score for one player and shows it one character per label across six labels,
 * with the ones digit on the right. Each up and down button routes to btnUp1_Click, and its Tag
 * holds the signed step it adds, from ±1 to ±100000. Score, player and lock actions raise events
 * whose argument objects are created once and reused, with only CurrentControl set before each
 * raise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteTo
{
    public partial class UCScoreChanger : UserControl
    {
        private int score = 0;
        /// <summary>
        /// Key 1 is the rightmost (ones) label and key 6 the leftmost.
        /// </summary>
        private Dictionary<int, Label> digitLabels;
        public event EventHandler<ScoreChangeEvent> OnScoreChange;
        public event EventHandler<PlayerEvent> PlayerEventClick;
        public event EventHandler<PlayerLockEvent> PlayerLockEventClick;

        private PlayerEvent mydata = new PlayerEvent();
        private ScoreChangeEvent myScData = new ScoreChangeEvent();
        private PlayerLockEvent myLock = new PlayerLockEvent();
        private bool currentLockStatus = false;

        public UCScoreChanger()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            digitLabels = new Dictionary<int, Label>();
            digitLabels.Add(1, txtNum1);
            digitLabels.Add(2, txtNum2);
            digitLabels.Add(3, txtNum3);
            digitLabels.Add(4, txtNum4);
            digitLabels.Add(5, txtNum5);
            digitLabels.Add(6, txtNum6);
            // Replaces the designer's placeholder text, so a new control shows "0" in the ones
            // label and blanks elsewhere.
            FormulateScore();
        }

        private void btnUp1_Click(object sender, EventArgs e)
        {
            // Until PlayerId is set, the score buttons do nothing.
            if (!string.IsNullOrEmpty(this.btnPlayer.Text))
            {
                GaryPerkin.UserControls.Buttons.RoundButton b = sender as GaryPerkin.UserControls.Buttons.RoundButton;
                // Example: score 50 with the -100 button gives -50, which is in range. Score
                // 999990 with the +10 button would give 1000000, so the score stays as it was and
                // no event is raised.
                int scoreInc = Convert.ToInt32(b.Tag);
                //Range defined as per score board
                if (((score + scoreInc) <= 999999) && ((score + scoreInc) >= -99999))
                {
                    score = score + scoreInc;
                    FormulateScore();
                    RaiseScoreChange();
                }
            }
        }

        private void FormulateScore()
        {
            // Scores above 999999 can only come through the CurrentScore setter; for them the
            // labels keep showing the previous digits.
            if (!(this.score > 999999))
            {
                for (int cnt = 6; !(cnt < 1); cnt--)
                {
                    // Clearing first stops digits from a longer earlier score lingering. Without
                    // it, going from 1200 to 5 would leave "1" in digitLabels[4].
                    digitLabels[cnt].Text = "";
                }
                // Digits are written from the right, so digitLabels[1] gets the ones digit. For
                // 4071: digitLabels[1]="1", [2]="7", [3]="0", [4]="4", and [5] and [6] stay blank.
                // For -99999 the minus sign lands in digitLabels[6].
                for (int I = 1, k = (score.ToString().Length - 1); !(I > score.ToString().Length); I++)
                {
                    digitLabels[I].Text = score.ToString().ToCharArray()[k].ToString();
                    k--;
                }
            }
        }

        private void btnPlayer_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.btnPlayer.Text))
            {
                RaisePlayerClick();
            }
        }

        /// <summary>
        /// Unlike a button click, this raises the event even when PlayerId is empty.
        /// </summary>
        public void PerformPlayerClick()
        {
            RaisePlayerClick();
        }

        public string PlayerId
        {
            get
            {
                return btnPlayer.Text;
            }
            set
            {
                btnPlayer.Text = value;
            }
        }

        public string CurrentScore
        {
            get
            {
                return score.ToString();
            }
            set
            {
                // Convert.ToInt32 throws FormatException on non-numeric text. This setter does no
                // range check and raises no OnScoreChange.
                score = Convert.ToInt32(value);
                FormulateScore();
            }
        }

        private void RaisePlayerClick()
        {
            // Copying to a local means the null check and the call see the same delegate, even if
            // a handler is removed in between.
            EventHandler<PlayerEvent> handler = PlayerEventClick;
            mydata.CurrentControl = this;
            if (handler != null)
            {
                handler(this, mydata);
            }
        }

        private void RaiseScoreChange()
        {
            EventHandler<ScoreChangeEvent> handler = OnScoreChange;
            myScData.CurrentControl = this;
            if (handler != null)
            {
                handler(this, myScData);
            }
        }

        private void RaisePlayerLockClick()
        {
            EventHandler<PlayerLockEvent> handler = PlayerLockEventClick;
            myLock.CurrentControl = this;
            if (handler != null)
            {
                handler(this, myLock);
            }
        }

        private void pbxLock_Click(object sender, EventArgs e)
        {
            // State and image change before the event is raised, so handlers that read
            // CurrentLockStatus see the new value.
            currentLockStatus = !currentLockStatus;
            if (currentLockStatus) pbxLock.Image = ValteTo.Properties.Resources.Lock_Lock;
            else pbxLock.Image = ValteTo.Properties.Resources.Lock_Unlock;
            RaisePlayerLockClick();
        }

        public bool CurrentLockStatus{
            get{
                return currentLockStatus;
            }
            // Setting this in code updates the image but raises no PlayerLockEventClick.
            set{
                currentLockStatus = value;
                if (value) pbxLock.Image = ValteTo.Properties.Resources.Lock_Lock;
                else pbxLock.Image = ValteTo.Properties.Resources.Lock_Unlock;
                pbxLock.Refresh();
            }
        }

        /// <summary>
        /// The lock picture starts hidden, so it stays invisible until this is set to true.
        /// </summary>
        public bool LockVisibile{
            set{
                pbxLock.Visible = value;
                pbxLock.Invalidate(true);
            }
        }
    }
}
