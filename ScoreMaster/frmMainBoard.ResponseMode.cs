/*
 * Handles the main board's response mode, player locking, settings menus and logo display. When
 * TotalResponseModetimer fires, it stops the millisecond counter, turns the remote's LED off and
 * starts timerExecuteCommand. On the "MSSUMMARY" action, that timer drains responseTimes into a
 * table and shows it on a primary and a secondary summary form. The lock checkbox, the lock
 * picture and the lock/unlock helpers share htScorer, lockedPlayersList and AlertLockRPR3. Menu
 * dialogs remove the hooks before opening and restore them afterwards, under the same condition.
 * Logo settings are applied both here and on the frmScoreBoard singleton.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScoreMaster.Classes;
using ValteTo;
using System.IO.Ports;
using ScoreMaster.Classes.MicroLibrary;
using Microsoft.Win32;
using Gma.UserActivityMonitor;
using Wireless;

namespace ScoreMaster
{
    public partial class frmMainBoard : frmParent
    {
        private void cmbWinningScore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first entry sets firstWinnerScore to 0 and empties winnerQueue unconditionally;
            // other entries must be numeric text, or Convert.ToInt32 throws.
            if (cmbWinningScore.SelectedIndex == 0)
            {
                this.firstWinnerScore = 0;
                this.winnerQueue.Clear();
            }
            else
            {
                int winningScore = Convert.ToInt32(cmbWinningScore.SelectedItem);
                // The queue is cleared only when the score actually changes, so reselecting the
                // current score keeps the queued winners.
                if (winningScore != firstWinnerScore)
                {
                    firstWinnerScore = winningScore; //update firstWinnerScore value
                    winnerQueue.Clear(); //clearing the previous stored values
                }
            }
            txtPlayerId.Focus();
        }

        private void timerBlinkStartup_Tick(object sender, EventArgs e)
        {
            // The timer is paused while the colours change and restarted afterwards. blinkRight
            // records which colour set was applied last, so ticks alternate between the
            // YellowGreen and the Tomato/Gold looks.
            timerBlinkStartup.Stop();
            if (!blinkRight)
            {
                this.btnStart.EndColor = System.Drawing.Color.YellowGreen;
                this.btnStart.EndHoverColor = System.Drawing.Color.YellowGreen; 
                this.btnStart.MouseClickedColor = System.Drawing.Color.SeaShell; 
                this.btnStart.StartColor = System.Drawing.Color.YellowGreen; 
                this.btnStart.StartHoverColor = System.Drawing.Color.YellowGreen;
                btnStart.Refresh();
                blinkRight = true;
            }
            else
            {
                this.btnStart.EndColor = System.Drawing.Color.Gold;
                this.btnStart.EndHoverColor = System.Drawing.Color.Tomato;
                this.btnStart.MouseClickedColor = System.Drawing.Color.SeaShell;
                this.btnStart.StartColor = System.Drawing.Color.Tomato;
                this.btnStart.StartHoverColor = System.Drawing.Color.Gold;
                btnStart.Refresh();
                blinkRight = false;
            }
            timerBlinkStartup.Start();
        }

        private void enableTieWinnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void chkbLock_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking first runs pbxLock_Click, which releases every lock, clears
            // lockedPlayersList and sends AlertLockRPR3(0), before the lock icons are hidden.
            if (chkbLock.Checked)
            {
                foreach (int id in htScorer.Keys)
                {
                    htScorer[id].LockVisibile = true;
                }
                pbxLock.Visible = chkbLock.Checked;
            }
            else
            {
                pbxLock_Click(sender, e);

                foreach (int id in htScorer.Keys)
                {
                    htScorer[id].LockVisibile = false;
                }
                pbxLock.Visible = chkbLock.Checked;
            }

            // Focus is requested only while the box is enabled.
            if(txtPlayerId.Enabled)
            txtPlayerId.Focus();
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmScoreBoard.GetInstance().CustomizeColor();
        }

        private void lblLockout_Click(object sender, EventArgs e)
        {
            // Toggling the checkbox raises chkbLock_CheckedChanged, so clicking the label behaves
            // like clicking the box.
            chkbLock.Checked = !chkbLock.Checked;
        }

        private void cmbResponseTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtPlayerId.Enabled)
                txtPlayerId.Focus();
        }

        private void responseModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same condition guards both RemoveHooks and AddUpHooks, so the hooks are restored
            // only when they were removed.
            if (Options.GameStarted && !txtPlayerId.Visible) RemoveHooks();
            frmReactionTimeSettings.GetInstance().ShowDialog();
            frmReactionTimeSettings.GetInstance().Close();
            if (Options.GameStarted && !txtPlayerId.Visible) AddUpHooks();
        }

        private void timerMilliSecond_Tick(object sender, EventArgs e)
        {
            // Each tick adds 50, so after 7 ticks msCount reads 350.
            msCount += 50;
        }

        private void timerExecuteCommand_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each Start run the action once; Action values other than
            // "MSSUMMARY" do nothing.
            timerExecuteCommand.Stop();
            switch (this.Action)
            {
                case "MSSUMMARY":
                    ShowResponseSummary();
                    break;
            }
        }

        private void ShowResponseSummary()
        {
            // GetResponseTimeSummaryData empties the queue, so it is called once and both forms
            // share the same DataTable and average.
            frmResponseTimeSummary frm = new frmResponseTimeSummary();
            frm.DataSource = GetResponseTimeSummaryData();
            frm.AverageResponseTime = AvgResponse;
            this.secondaryResponse = new frmResponseTimeSummary();
            this.secondaryResponse.DataSource = frm.DataSource;
            this.secondaryResponse.AverageResponseTime = AvgResponse;
            this.secondaryResponse.SetMeToSecondaryDisplay();
            this.secondaryResponse.HideLastButton = true;
            this.secondaryResponse.WindowState = FormWindowState.Maximized;

            // Only the primary form gets the closing handler; closing it also closes the secondary
            // form.
            frm.FormClosing += new FormClosingEventHandler(fs_FormClosing);
            frm.TopMost = true;
            frm.Show();
            this.secondaryResponse.Show();
            frm.Focus();
        }

        void fs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // secondaryResponse is checked for null because the handler can run only after
            // ShowResponseSummary has set it.
            frmReactionTime.GetInstance().Close();
            if (this.secondaryResponse != null)
                this.secondaryResponse.Close();
        }

        private DataTable GetResponseTimeSummaryData()
        {
            // Times are summed in milliseconds and then converted. For example, 1200 and 1800 ms
            // give rows of 1.2 and 1.8, a sum of 3000, then 3.0, and an average of 1.5 seconds.
            AvgResponse = 0;

            ReactionTime.CurrentStatus = false;
            
            DataTable dt = new DataTable();
            dt.Columns.Add("Position");
            dt.Columns.Add("PlayerName");
            dt.Columns.Add("PlayerId");
            dt.Columns.Add("Score");
            dt.Columns.Add("ResponseTime", typeof(double));
            dt.AcceptChanges();
            // The count is taken before the loop because each Dequeue shrinks the queue.
            int qCount = this.responseTimes.Count;

            for (int i = 1; i <= qCount; i++)
            {
                DataRow dr = dt.NewRow();
                PlayerResponseTime pTime = this.responseTimes.Dequeue();		

                // Positions start at 1 in queue order and double as keys into
                // ReactionTime.HtScores when AwardPoint is set, so HtScores needs a key for every
                // position up to qCount.
                dr["Position"] = i;
                dr["PlayerId"] = pTime.PlayerId;
                dr["PlayerName"] = playerNames[pTime.PlayerId.ToString()];
                if (ReactionTime.AwardPoint) dr["Score"] = ReactionTime.HtScores[i];
                else dr["Score"] = 0;                
                dr["ResponseTime"] = pTime.ResponseTime / 1000d;
                AvgResponse += pTime.ResponseTime;
                dt.Rows.Add(dr);
            }

            dt.AcceptChanges();
            AvgResponse /= 1000d; //to convert to seconds
            // With an empty queue no rows are added and the division is skipped, leaving
            // AvgResponse at 0.
            if (qCount > 0) AvgResponse /= qCount;
            this.responseTimes.Clear();
            this.responseTrack.Clear();

            return dt;
        }

        private void TotalResponseModetimer_Tick(object sender, EventArgs e)
        {
            // Ending the response period stops counting and defers the summary to
            // timerExecuteCommand's tick instead of building it inside this handler.
            TotalResponseModetimer.Stop();
            timerMilliSecond.Stop();
            timerExecuteCommand.Start();

            //Light off
            Transceiver.SetLED(LEDState.Off, (byte)RemoteID.Remote1);
            // The LED is switched off here and then again by timerLightsOff, unless that timer is
            // already running.
            if (!this.timerLightsOff.Enabled) this.timerLightsOff.Start();
        }

        private void pbxLock_Click(object sender, EventArgs e)
        {
            // Releases every scorer's lock. UnLockAllContestants also calls this with null
            // arguments, which the method does not read.
            foreach (int id in htScorer.Keys)
            {
                htScorer[id].CurrentLockStatus = false;
            }
            lockedPlayersList.Clear();
            pbxLock.Image = Properties.Resources.Lock_Unlock;
            AlertLockRPR3(0);
        }

        private void UnLockAllContestants()
        {
            // Acts only while a game is started and the lock box is checked.
            if (Options.GameStarted)
            {
                if (chkbLock.Checked)
                {
                    pbxLock_Click(null, null);
                }
            }
        }

        private void LockAllContestants()
        {
            if (Options.GameStarted)
            {
                // Checking the box first raises chkbLock_CheckedChanged, which shows the lock
                // icons. After that, only scorers not yet locked are locked and added, so repeated
                // calls add no duplicate ids.
                chkbLock.Checked = true;
                foreach (int id in htScorer.Keys)
                {
                    if (!htScorer[id].CurrentLockStatus)
                    {
                        htScorer[id].CurrentLockStatus = true;
                        lockedPlayersList.Add(Convert.ToString(id));
                    }
                }
                pbxLock.Image = Properties.Resources.Lock_Lock;
                AlertLockRPR3(0);
            }
        }

        private void turnOffAnimatoinsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            turnOffAnimatoinsToolStripMenuItem.Checked = !turnOffAnimatoinsToolStripMenuItem.Checked;
        }

        private void timerLightsOn_Tick(object sender, EventArgs e)
        {
            // One-shot: each Start sends a single short-blink command to Remote1.
            timerLightsOn.Stop();
            Transceiver.SetLED(LEDState.ShortBlink, (byte)RemoteID.Remote1);
        }

        private void timerLightsOff_Tick(object sender, EventArgs e)
        {
            OffCount++;
            // Starting from 1, the value the reset leaves, ticks raise OffCount to 2, 3 and 4. The
            // timer stops at 4 and resets to 1, so each run sends Off three times.
            if (OffCount == 4)
            {
                timerLightsOff.Stop();
                OffCount = 1;
            }

            Transceiver.SetLED(LEDState.Off, (byte)RemoteID.Remote1);
        }

        private void hotKeysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Options.GameStarted && !txtPlayerId.Visible) RemoveHooks();
            frmHotKeys.GetInstance().ShowDialog();
            frmHotKeys.GetInstance().Close();
            if (Options.GameStarted && !txtPlayerId.Visible) AddUpHooks();
        }

        private void mnuItemCustomize_Click(object sender, EventArgs e)
        {
            if (Options.GameStarted && !txtPlayerId.Visible) RemoveHooks();
            frmCustomize.GetInstance().ShowDialog();
            frmCustomize.GetInstance().Close();
            PopulateLogoSettings();
            if (Options.GameStarted && !txtPlayerId.Visible) AddUpHooks();
        }

        private void PopulateLogoSettings()
        {
            // The previous image is kept so it can be disposed after being replaced. All logo and
            // title controls are made visible first, and only the hide option turns them off.
            Image oldLogo = pnlLogo.BackgroundImage;
            QMProductName.Visible = true;
            pnlLogo.Visible = true;
            frmScoreBoard.GetInstance().pbxLogoSecondary.Visible = true;
            frmScoreBoard.GetInstance().lblSBTitle.Visible = true;
            try
            {
                if (Options.CustomSettings.Equals(CustomOptions.defaultOption))
                {
                    pnlLogo.BackgroundImage = GlobalValues.DefaultImage;
                    QMProductName.Text = GlobalValues.DefaultProductName;
                    frmScoreBoard.GetInstance().lblSBTitle.Text = GlobalValues.DefaultScoreBoardTitle;
                }
                else if (Options.CustomSettings.Equals(CustomOptions.hideOption))
                {
                    QMProductName.Visible = false;
                    pnlLogo.Visible = false;
                    frmScoreBoard.GetInstance().lblSBTitle.Visible = false;
                    frmScoreBoard.GetInstance().pbxLogoSecondary.Visible = false;
                }
                else if (Options.CustomSettings.Equals(CustomOptions.customOption))
                {
                    // A missing or unreadable custom logo file falls back to the default image. The
                    // logo is a copy, so the file stays free to change.
                    if (System.IO.File.Exists(Options.LogoPath))
                        try { using (Image logo = Image.FromFile(Options.LogoPath)) pnlLogo.BackgroundImage = new Bitmap(logo); }
                        catch (OutOfMemoryException) { pnlLogo.BackgroundImage = GlobalValues.DefaultImage; }
                    else
                        pnlLogo.BackgroundImage = GlobalValues.DefaultImage;

                    QMProductName.Text = Options.ProductName;
                    frmScoreBoard.GetInstance().lblSBTitle.Text = Options.ScoreBoardTitle;
                }
            }
            catch (Exception)
            {
            }

            QMProductName.Refresh();
            pnlLogo.Refresh();
            // The score board shows the same Image object as pnlLogo, so both change together.
            frmScoreBoard.GetInstance().pbxLogoSecondary.Image = pnlLogo.BackgroundImage;
            frmScoreBoard.GetInstance().pbxLogoSecondary.Refresh();
            // The old image is disposed only if it was replaced and is not the shared default
            // image, which is still reused by later calls.
            if (oldLogo != null && oldLogo != pnlLogo.BackgroundImage && oldLogo != GlobalValues.DefaultImage)
                oldLogo.Dispose();
        }

        private void blockScoreBoard_Click(object sender, EventArgs e)
        {
            blockScoreBoard.Checked = !blockScoreBoard.Checked;
        }

        private void toolStripTimeUp_Click(object sender, EventArgs e)
        {
            toolStripTimeUp.Checked = !toolStripTimeUp.Checked;
        }

        private void tableLayoutPanel10_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true.
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }    
}
