/*
 * Handles operator input on the main scoring board and the game state tied to it. Global key-hook
 * presses buzz in, lock or unlock players 1 to 10, toggle the buzzers and trigger Ctrl+U.
 * txtPlayerId does the same job for larger games. Score changes are pushed to frmScoreBoard, can
 * end the game early at a winning score, and are sent out through SendC2CInfo when a COM port is
 * open or TSSupport is on. The countdown timer, the player-count and game-length combos, and
 * paging all share totalGameLength, timePassed, totalPlayers and three player collections that are
 * kept in step. Settings are copied into startupValues on close and read back from it, and the
 * sound helpers choose and play a file for each player key.
 */
namespace ScoreMaster
{
    using ScoreMaster;
    using ScoreMaster.Classes;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Reflection;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using Wireless;
    using System.Linq;

    public partial class frmMainBoard : frmParent
    {
        /// <summary>
        /// Key-down handler for the global hook. Number-row and numpad digits map to players 1 to
        /// 10. Without Ctrl, a digit buzzes that player; with Ctrl, it toggles the player's
        /// lockout. The A key toggles the buzzers, Ctrl+U clicks the lock picture, and the Control
        /// and Shift keys only set flags.
        /// </summary>
        private void HookManager_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the digit branches assign playerValue, so every other key leaves it at 0.
            int playerValue = 0;

            switch (e.KeyCode)
            {                
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                    {

                        // Numpad 0-9 arrive as KeyValue 96-105. Subtracting NumPad0 gives the digit,
                        // and 0 stands for player 10, so numpad 3 buzzes player 3 and numpad 0
                        // buzzes player 10.
                        if (e.KeyValue >= (int)Keys.NumPad0 && e.KeyValue <= (int)Keys.NumPad9)
                        {
                            // For example, numpad 3 gives KeyValue 99, and 99 - 96 = 3.
                            playerValue = e.KeyValue - (int)Keys.NumPad0;
                        
                            if (playerValue == 0)
                                playerValue = 10;

                            // Ctrl is read from IsCtrlDown, which the Control key cases below set
                            // to true, so Ctrl must be pressed down before the digit. Nothing in
                            // this method clears the flag.
                            if (IsCtrlDown == false)
                            {
                                // A buzz needs a player with that number in htPlayers and a
                                // started game. A digit can never reach players above 10, so
                                // larger games use txtPlayerId instead.
                                if (playerValue >= 1 && playerValue <= 10 && htPlayers.ContainsKey(playerValue) && Options.GameStarted)
                                {
                                    // lockedPlayersList stores player numbers as strings, so each
                                    // lookup here uses ToString.
                                    if (lockedPlayersList.Contains(playerValue.ToString()) == false)
                                    {
                                        // After a successful buzz, the ID box is cleared and
                                        // disabled. It stays disabled until some other path sets
                                        // Enabled back to true, such as unpausing or a rejected
                                        // entry.
                                        PerformPlayerClcik(playerValue);
                                        txtPlayerId.Clear();
                                        txtPlayerId.Enabled = false;
                                    }
                                    else
                                    {
                                        // A locked player or a rejected press leaves the box empty
                                        // and enabled, ready for the next entry.
                                        txtPlayerId.Clear();
                                        txtPlayerId.Enabled = true;
                                    }
                                }
                                else
                                {
                                    txtPlayerId.Clear();
                                    txtPlayerId.Enabled = true;
                                }
                            }
                            else
                            {
                                // Ctrl plus a digit changes lockout only while the lockout option
                                // is checked and the player is in the game. Otherwise the press is
                                // ignored.
                                if (chkbLock.Checked && htScorer.ContainsKey(playerValue))
                                {
                                    // Ctrl+digit toggles the lock: a player who is locked is
                                    // unlocked, and any other player is locked.
                                    if (lockedPlayersList.Contains(playerValue.ToString()))
                                    {
                                        lockedPlayersList.Remove(playerValue.ToString());
                                        // AlertLockRPR3 receives the number negated to signal an
                                        // unlock, so unlocking player 4 sends -4 and locking
                                        // player 4 sends 4.
                                        AlertLockRPR3(-playerValue);
                                        // The scorer control's CurrentLockStatus is kept equal to
                                        // the player's presence in lockedPlayersList.
                                        htScorer[playerValue].CurrentLockStatus = false;
                                    }
                                    else
                                    {
                                        lockedPlayersList.Add(playerValue.ToString());
                                        AlertLockRPR3(playerValue);
                                        htScorer[playerValue].CurrentLockStatus = true;
                                    }

                                    // The icon shows whether any player is still locked, not only
                                    // the one just toggled. Unlocking 4 while 7 stays locked keeps
                                    // the locked image.
                                    if (lockedPlayersList.Count > 0)
                                    {
                                        pbxLock.Image = Properties.Resources.Lock_Lock;
                                    }
                                    else
                                    {
                                        pbxLock.Image = Properties.Resources.Lock_Unlock;
                                    }
                                }
                            }
                            
                        }
                    }
                    break;

                // Pressing either Control key only sets the flag that the digit and U cases read.
                case Keys.LControlKey:
                case Keys.RControlKey:

                    IsCtrlDown = true;
                    break;

                case Keys.LShiftKey:
                case Keys.RShiftKey:

                    IsShiftDown = true;
                    break;

                #region Original

                // The number-row digits follow the same rules as the numpad. D0 (KeyValue 48)
                // becomes player 10, and D7 becomes player 7.
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    {
                        if (e.KeyValue >= (int)Keys.D0 && e.KeyValue <= (int)Keys.D9)
                        {
                            // For example, D5 gives KeyValue 53, and 53 - 48 = 5.
                            playerValue = e.KeyValue - (int)Keys.D0;

                            if (playerValue == 0)
                                playerValue = 10;

                            if (IsCtrlDown == false)
                            {
                                if (playerValue >= 1 && playerValue <= 10 && htPlayers.ContainsKey(playerValue) && Options.GameStarted)
                                {
                                    if (lockedPlayersList.Contains(playerValue.ToString()) == false)
                                    {
                                        PerformPlayerClcik(playerValue);
                                        txtPlayerId.Clear();
                                        txtPlayerId.Enabled = false;
                                    }
                                    else
                                    {
                                        txtPlayerId.Clear();
                                        txtPlayerId.Enabled = true;
                                    }
                                }
                                else
                                {
                                    txtPlayerId.Clear();
                                    txtPlayerId.Enabled = true;
                                }
                            }
                            else
                            {
                                // The same Ctrl rule applies: the lock changes only while the
                                // lockout option is checked and the player has a scorer control.
                                if (chkbLock.Checked && htScorer.ContainsKey(playerValue))
                                {
                                    if (lockedPlayersList.Contains(playerValue.ToString()))
                                    {
                                        lockedPlayersList.Remove(playerValue.ToString());
                                        AlertLockRPR3(-playerValue);
                                        htScorer[playerValue].CurrentLockStatus = false;
                                    }
                                    else
                                    {
                                        lockedPlayersList.Add(playerValue.ToString());
                                        AlertLockRPR3(playerValue);
                                        htScorer[playerValue].CurrentLockStatus = true;
                                    }

                                    if (lockedPlayersList.Count > 0)
                                    {
                                        pbxLock.Image = Properties.Resources.Lock_Lock;
                                    }
                                    else
                                    {
                                        pbxLock.Image = Properties.Resources.Lock_Unlock;
                                    }
                                }
                            }
                        }
                    }
                    break;
                #endregion

                // The A key flips buzzerActive. Disabling shows the warning label and, when
                // BlockWithStandbyImage is set, the standby image. Enabling hides both.
                case Keys.A:
                    buzzerActive = !buzzerActive;
                    if (buzzerActive)
                    {
                        lblBuzzerStatus.Visible = false;
                        CloseStandByNotification();
                    }
                    else
                    {
                        lblBuzzerStatus.Text = "BUZZERS DISABLED – Press ‘A’ again to enable";
                        lblBuzzerStatus.Visible = true;
                        if (Options.BlockWithStandbyImage)
                            ShowStandByNotification();
                    }
                    break;
                // Ctrl+U acts like a click on the lock picture, and only while it is visible.
                // LoadStartupValues ties that visibility to the lockout checkbox. The call passes
                // null for both sender and args.
                case Keys.U:
                    if (IsCtrlDown)
                    {
                        if (pbxLock.Visible)
                        {
                            pbxLock_Click(null, null);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Performs the same buzzer toggle as the A key, for callers outside the key handlers.
        /// </summary>
        private void BuzzerEnableDisable()
        {

            buzzerActive = !buzzerActive;
            if (buzzerActive)
            {
                lblBuzzerStatus.Visible = false;
                CloseStandByNotification();
            }
            else
            {
                lblBuzzerStatus.Text = "BUZZERS DISABLED – Press ‘A’ again to enable";
                lblBuzzerStatus.Visible = true;
                if (Options.BlockWithStandbyImage)
                    ShowStandByNotification();
            }
        }

        /// <summary>
        /// Copies the current combo indexes, the deduction flag, the question value, the lockout
        /// checkbox and the Options into startupValues, creating the object if it is null.
        /// FormClosing calls this just before SerializeObjects.
        /// </summary>
        private void PopulateStartupValues()
        {
            if (startupValues == null)
                startupValues = new ScoreMaster.Classes.StartupValues();

            startupValues.ContestantIndex = cmbContestant.SelectedIndex;
            startupValues.DeductScores = decductMarks;
            startupValues.GameLengthIndex = cmbGameLength.SelectedIndex;
            startupValues.QuestionValue = questionValue;
            startupValues.ResponseTimeIndex = cmbResponseTime.SelectedIndex;
            startupValues.FirstScoreWinnerIndex = cmbWinningScore.SelectedIndex;
            startupValues.LockoutWrongContestant = chkbLock.Checked;
            startupValues.CustomSettings = Options.CustomSettings;
            startupValues.LogoPath = Options.LogoPath;
            startupValues.ProductName = Options.ProductName;
            startupValues.ScoreBoardTitle = Options.ScoreBoardTitle;
            // The animation and graphics flags are stored from the TurnOff options, and
            // LoadStartupValues copies them back the same way, so each value survives the round
            // trip unchanged.
            startupValues.EnableAnimations = Options.TurnOffAnimations;
            startupValues.EnableGraphics = Options.TurnOffGraphics;
            startupValues.BlockScoreBoard = Options.ShowScoreBoard;
            startupValues.TimesupAsIncorrect = Options.TimesUpAsIncorrect;
            startupValues.EnableTieWinner = Options.EnableTieWinner;
            startupValues.HideTimer = Options.HideTimer;
            startupValues.PlayerIsTeam = Options.TeamInsteadofPlayer;
            startupValues.HideWhatIsAnswerText = Options.HideWhatIsAnswerText;
            // These two assignments overwrite the ProductName and ScoreBoardTitle set above, so
            // the saved values are the primary and secondary screen texts. LoadStartupValues
            // restores them into both pairs of options.
            startupValues.ProductName = Options.PrimaryScreenText;
            startupValues.ScoreBoardTitle = Options.SecondaryScreenText;
            startupValues.TSSupport = Options.TSSupport;
        }

        /// <summary>
        /// Reverses PopulateStartupValues, restoring the controls and Options from startupValues.
        /// It does nothing when no values were loaded.
        /// </summary>
        private void LoadStartupValues()
        {
            if (startupValues != null)
            {

                // The score list index is the question value minus one, so a saved question value
                // of 3 selects the third item.
                cbxScoreValue.SelectedIndex = startupValues.QuestionValue - 1;

                if (startupValues.DeductScores)
                {
                    // The sender passed in picks the Yes or No option. decductMarks and
                    // questionValue are then set directly from the saved values right after.
                    txtYes_Click(txtYes, null);
                }
                else
                {
                    txtYes_Click(txtNo, null);
                }

                decductMarks = startupValues.DeductScores;
                questionValue = startupValues.QuestionValue;

                cmbResponseTime.SelectedIndex = startupValues.ResponseTimeIndex;
                cmbGameLength.SelectedIndex = startupValues.GameLengthIndex;
                cmbContestant.SelectedIndex = startupValues.ContestantIndex;
                cmbWinningScore.SelectedIndex = startupValues.FirstScoreWinnerIndex;
                chkbLock.Checked = startupValues.LockoutWrongContestant;
                // The lock picture is shown only while the lockout option is checked, which also
                // gates Ctrl+U.
                pbxLock.Visible = chkbLock.Checked;

                Options.ProductName = startupValues.ProductName;
                Options.ScoreBoardTitle = startupValues.ScoreBoardTitle;
                Options.LogoPath = startupValues.LogoPath;
                Options.CustomSettings = startupValues.CustomSettings;
                Options.TurnOffAnimations = startupValues.EnableAnimations;
                Options.TurnOffGraphics = startupValues.EnableGraphics;
                Options.TimesUpAsIncorrect = startupValues.TimesupAsIncorrect;
                Options.ShowScoreBoard = startupValues.BlockScoreBoard;
                Options.EnableTieWinner = startupValues.EnableTieWinner;
                Options.HideTimer = startupValues.HideTimer;
                Options.TeamInsteadofPlayer = startupValues.PlayerIsTeam;
                Options.HideWhatIsAnswerText = startupValues.HideWhatIsAnswerText;
                Options.PrimaryScreenText = startupValues.ProductName;
                Options.SecondaryScreenText = startupValues.ScoreBoardTitle;
                Options.TSSupport = startupValues.TSSupport;
            }
        }
        /// <summary>
        /// The button text is the only pause state. Pausing brings the score board panel to the
        /// front, stops the game timer and disables the ID box. Unpausing reverses each step and
        /// refocuses the box.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (btnPause.Text.Equals("Pause", StringComparison.CurrentCultureIgnoreCase))
            {
                fentetorTPanelScoreBoard.BringToFront();
                btnPause.Text = "UnPause";
                timerGameLength.Stop();
                
                txtPlayerId.Enabled = false;
            }
            else
            {                
                fentetorTPanelScoreBoard.SendToBack();
                timerGameLength.Start();
                btnPause.Text = "Pause";
                txtPlayerId.Enabled = true;
                txtPlayerId.Focus();
            }

        }

        /// <summary>
        /// Runs when a score control changes a score. It finds the player by the control's
        /// PlayerId, stores the new score and pushes it to frmScoreBoard.
        /// </summary>
        private void scoreChanger_OnScoreChange(object sender, ValteTo.ScoreChangeEvent e)
        {
            ValteTo.PlayerData player = htPlayers[Convert.ToInt32(e.CurrentControl.PlayerId)];
            player.Score = e.CurrentControl.CurrentScore;
            
            frmScoreBoard.GetInstance().SetScore(player.PlayerId, player.Score);
            
            // With a winning score set (above 0) and tie winners off, the first player to reach it
            // ends the game at once through btnEndGame_Click, with quickAbortion set.
            if (firstWinnerScore > 0 && player.NScore >= firstWinnerScore && !Options.EnableTieWinner)
            {
                quickAbortion = true;
                btnEndGame_Click(sender, e);
            }
            else
            {
                // Otherwise a player who reaches firstWinnerScore is queued. The Contains check
                // keeps each ID in winnerQueue at most once. With firstWinnerScore 0, any NScore
                // of 0 or more qualifies.
                if (player.NScore >= firstWinnerScore && !winnerQueue.Contains(player.PlayerId))
                {
                    winnerQueue.Enqueue(player.PlayerId);
                }
                
                if (Options.EnableSystemControl)
                {
                    // Only IDs from 1 to comPlayerLimit are sent. With a limit of 10, for example,
                    // a change for player 12 is not sent.
                    if (Convert.ToInt32(player.PlayerId)>0 && Convert.ToInt32(player.PlayerId) <= comPlayerLimit)
                    {
                        flipFlopRpr3 = false;
                        CallSendC2CInfo(Convert.ToInt32(e.CurrentControl.PlayerId));
                    }
                }
                
                if (txtPlayerId.Enabled)
                {
                    txtPlayerId.Focus();
                }               
            }
        }

        /// <summary>
        /// Resets every score to "0" in htPlayers, on frmScoreBoard and on each scorer control. It
        /// relies on the keys running 1..Count with no gaps, which AdjustAdditionalPlayerLayOut
        /// keeps by adding and removing only at the top.
        /// </summary>
        private void btnResetSocre_Click(object sender, EventArgs e)
        {
            for (int index = 1; index <= htPlayers.Count; index++)
            {
                htPlayers[index].Score = "0";
                frmScoreBoard.GetInstance().SetScore(htPlayers[index].PlayerId, htPlayers[index].Score);                
                htScorer[index].CurrentScore = "0";
            }

            ResetGlobalRPR3();
            if (txtPlayerId.Enabled)
            {
                txtPlayerId.Focus();
            }
        }

        /// <summary>
        /// The four CallSendC2CInfo variants share one guard: they send only when the COM port is
        /// open or TSSupport is on. They differ only in the C2Cstruct flags set before SendC2CInfo.
        /// This one clears both flags, so the message is neither correct nor incorrect.
        /// </summary>
        private void CallSendC2CInfo(int id)
        {
            if ((comPort != null &&  comPort.IsOpen == true) || Options.TSSupport)
            {
                C2Cstruct.gblnCorrect = false;
                C2Cstruct.gblnIncorrect = false;
                SendC2CInfo(id);
            }
        }

        /// <summary>
        /// Marks the message as a correct answer before sending.
        /// </summary>
        private void CallSendC2CInfoCorrect(int id)
        {
            if ((comPort != null &&  comPort.IsOpen == true) || Options.TSSupport)
            {
                C2Cstruct.gblnCorrect = true;
                C2Cstruct.gblnIncorrect = false;
                SendC2CInfo(id);
            }
        }

        /// <summary>
        /// Marks the message as an incorrect answer and clears flipFlopRpr3 before sending.
        /// </summary>
        private void CallSendC2CInfoIncorrect(int id)
        {
            if ((comPort != null &&  comPort.IsOpen == true) || Options.TSSupport)
            {
                flipFlopRpr3 = false;
                C2Cstruct.gblnCorrect = false;
                C2Cstruct.gblnIncorrect = true;
                SendC2CInfo(id);
            }
        }


        /// <summary>
        /// Sends with both answer flags cleared, like the plain variant, but also clears
        /// flipFlopRpr3.
        /// </summary>
        private void CallSendC2CInfoSkip(int id)
        {
            if ((comPort != null &&  comPort.IsOpen == true) || Options.TSSupport)
            {
                flipFlopRpr3 = false;
                C2Cstruct.gblnCorrect = false;
                C2Cstruct.gblnIncorrect = false;
                SendC2CInfo(id);
            }
        }

        /// <summary>
        /// Runs the first time the form is shown. When the app is not registered, the help dialog
        /// is shown modally and the rest waits until it closes. Any exception is reported in a
        /// message box prefixed with "SHOWN".
        /// </summary>
        private void frmMainBoard_Shown(object sender, EventArgs e)
        {
            try
            {
                if(DGApplication.DGApp.Status != DGApplication.Status.Registered)
                    frmHelpInfo.GetInstance().ShowDialog(this);
                
                btnStart.Focus();
                timerBlinkStartup.Start();
                // Once firstLaunch is false, the contestant and game-length combo handlers stop
                // returning early, so setup changes made before this point do not resize players
                // or reset the timer.
                firstLaunch = false;
                QMProductName.Pulse = true;
                QMProductName.PulseSpeed = 50;
                ResetComPort();
                AlertRPR3("RESUME");

            }

            catch (Exception ex)
            {
                MessageBox.Show("SHOWN " + ex.Message);
            }
        }

        /// <summary>
        /// Forwards the click to that player's scorer control. IDs without a control are ignored.
        /// </summary>
        private void PerformPlayerClcik(int playerId)
        {
            if (htScorer.ContainsKey(playerId))
            {
                htScorer[playerId].PerformPlayerClick();
            }
        }

        /// <summary>
        /// Each tick shows the remaining time, totalGameLength minus timePassed, as mm:ss on both
        /// boards, then advances timePassed. A totalGameLength of -1 means no limit: the timer is
        /// switched off and the display cleared.
        /// </summary>
        private void timerGameLength_Tick(object sender, EventArgs e)
        {

            if (totalGameLength != -1)
            {

                // For example, totalGameLength 300 with timePassed 1 leaves 299, which shows as
                // "04:59". Only one leading zero is added, so 9 minutes becomes "09".
                string minutes = Convert.ToString((totalGameLength - timePassed) / 60);
                string seconds = Convert.ToString((totalGameLength - timePassed) % 60);

                if (minutes.Length == 1)
                    minutes = "0" + minutes;

                if (seconds.Length == 1)
                    seconds = "0" + seconds;

                txtTimeCount.Text = minutes + ":" + seconds;
                frmScoreBoard.GetInstance().GameTimeLeft = txtTimeCount.Text;
                timePassed++;

                // With 300, the tick that shows 00:00 has timePassed 300. It then becomes 301,
                // which equals 300 + 1, so the winner is declared right after zero is shown. This
                // method does not stop the timer.
                if (timePassed == totalGameLength + 1)
                {

                    DeclareWinner();
                }
            }
            else
            {
                timerGameLength.Enabled = false;
                frmScoreBoard.GetInstance().GameTimeLeft = "";
                timePassed = 0;
            }
        }

        /// <summary>
        /// Handles the ID box, which is shown when there are more than 10 players. Enter submits
        /// the typed player number under the same lock and game-started checks as the hook. The A
        /// key toggles the buzzers.
        /// </summary>
        private void txtPlayerId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtPlayerId.Text.Trim().Length > 0)
            {
                // Suppressing the key press keeps the Enter from being passed on to the text box.
                e.SuppressKeyPress = true;

                int value = 0;

                // TryParse rejects text that is not a number. Accepted IDs must lie between 1 and
                // 50 and exist in htPlayers, so "07" buzzes player 7.
                if (int.TryParse(txtPlayerId.Text.Trim(), out value) && value >= 1 && value <= 50 && htPlayers.ContainsKey(value) && Options.GameStarted)
                {
                    if (lockedPlayersList.Contains(value.ToString()) == false)
                    {
                        PerformPlayerClcik(value);
                        txtPlayerId.Clear();
                        txtPlayerId.Enabled = false;
                    }
                    else
                    {
                        txtPlayerId.Clear();
                        txtPlayerId.Enabled = true;
                    }
                }
                else
                {
                    txtPlayerId.Clear();
                    txtPlayerId.Enabled = true;
                }
            }
            else if (e.KeyCode == Keys.A)
            {
                buzzerActive = !buzzerActive;
                if (buzzerActive)
                {
                    lblBuzzerStatus.Visible = false;
                    CloseStandByNotification();
                }
                else
                {
                    lblBuzzerStatus.Text = "BUZZERS DISABLED – Press ‘A’ again to enable";
                    lblBuzzerStatus.Visible = true;
                    if (Options.BlockWithStandbyImage)
                        ShowStandByNotification();
                }
            }
        }

        /// <summary>
        /// Moves forward one page, but not past totalPages, and lays the score controls out again
        /// for that page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (currentPageNo < totalPages)
            {
                currentPageNo++;
                AdjustingScoreChangerLocation(currentPageNo);
            }
            if (txtPlayerId.Enabled)
            {
                txtPlayerId.Focus();
            }
        }

        /// <summary>
        /// Moves back one page, but not below page 1.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (currentPageNo > 1)
            {
                currentPageNo--;
                AdjustingScoreChangerLocation(currentPageNo);
            }
            if (txtPlayerId.Enabled)
            {
                txtPlayerId.Focus();
            }
        }

        /// <summary>
        /// Grows or shrinks htPlayers, htScorer and highestPlayer together. A positive count adds
        /// IDs after the current highest; a negative count removes IDs from the top down.
        /// </summary>
        private void AdjustAdditionalPlayerLayOut(int addupPlayers)
        {
            if (addupPlayers > 0)
            {
                int startingIndex = htPlayers.Count + 1;
                // endingIndex holds the old count, so with 10 players and 3 added, the loop
                // creates IDs 11, 12 and 13.
                int endingIndex = htPlayers.Count;
                for (int index = startingIndex; index <= endingIndex + addupPlayers; index++)
                {
                    
                    ValteTo.PlayerData player = new ValteTo.PlayerData();
                    player.PlayerId = index.ToString();
                    player.Score = "0";

                    htPlayers.Add(index, player);
                    highestPlayer.Add(player);
                    htScorer.Add(index, GetNewScoreControl(index.ToString()));
                    
                }                

                AdjustingScoreChangerLocation(currentPageNo);
                FormulatePages(endingIndex + addupPlayers);
            }
            else
            {
                // Counts down from the top. With 12 players and -4, IDs 12, 11, 10 and 9 are
                // removed, leaving 1 to 8.
                for (int index = htPlayers.Count, lastIndex = htPlayers.Count + addupPlayers; index > lastIndex; index--)
                {
                    if (htPlayers.ContainsKey(index))
                    {
                        if (highestPlayer.Contains(htPlayers[index]))
                        {
                            highestPlayer.Remove(htPlayers[index]);
                        }

                        htPlayers.Remove(index);
                        htScorer.Remove(index);
                    }
                }
                // Pages are rebuilt first so that totalPages reflects the smaller count before the
                // current page is clamped to it.
                FormulatePages(htPlayers.Count);
                if (currentPageNo > totalPages)
                    currentPageNo = totalPages;
                AdjustingScoreChangerLocation(currentPageNo);
            }
        }

        /// <summary>
        /// Player-count combo. Before the first show, changes are ignored. A larger count is
        /// applied only once the start button is hidden; before that, picking more players changes
        /// nothing here. A smaller count asks for confirmation while a game is running.
        /// </summary>
        private void cmbContestant_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (firstLaunch)
                return;
            if (!btnStart.Visible && Convert.ToInt32(cmbContestant.SelectedItem) > totalPlayers)
            {
                int addPlayerCount = Convert.ToInt32(cmbContestant.SelectedItem) - totalPlayers;
                frmScoreBoard.GetInstance().AddupMorePlayers(addPlayerCount);
                totalPlayers += addPlayerCount;
                AdjustAdditionalPlayerLayOut(addPlayerCount);
            }
            else if (Convert.ToInt32(cmbContestant.SelectedItem) < totalPlayers)
            {
                if (Options.GameStarted)
                {
                    frmMessageBox frm = frmMessageBox.GetInstance();
                    frm.lblMsg.Text = "Are you sure you want to change the number of players to " + Convert.ToInt32(cmbContestant.SelectedItem) + " ?";
                    if (frm.ShowDialog() == DialogResult.No)
                    {
                        // Restores the combo to the current count. If this re-enters the handler,
                        // the selection equals totalPlayers, so neither resize branch runs.
                        cmbContestant.SelectedItem = totalPlayers;
                        cmbContestant.Text = totalPlayers.ToString();
                        cmbContestant.Invalidate();
                        return;
                    }
                }

                // For example, going from 12 to 8 gives removalPlayerCount 4, which is passed as
                // -4 to both the score board and the layout.
                int removalPlayerCount = totalPlayers - Convert.ToInt32(cmbContestant.SelectedItem);
                frmScoreBoard.GetInstance().AddupMorePlayers(-removalPlayerCount);
                totalPlayers -= removalPlayerCount;
                AdjustAdditionalPlayerLayOut(-removalPlayerCount);
            }

            // Above 10 players, single digits cannot reach every player, so the global hooks are
            // removed and the ID box is shown. At 10 or fewer, the hooks come back only while a
            // game is running.
            if (totalPlayers > 10)
            {
                txtPlayerId.Visible = true;
                lblTollTip.Visible = true;
                RemoveHooks();
            }
            else
            {
                txtPlayerId.Visible = false;
                lblTollTip.Visible = false;
                if (Options.GameStarted)
                {
                    AddUpHooks();
                }
            }

            SynchPlayerName();
            if (txtPlayerId.Enabled)
            {
                txtPlayerId.Focus();
            }
        }

        /// <summary>
        /// Sets the remote LED to the power state, then saves and exits once. closeCall blocks a
        /// second pass, since Application.Exit raises FormClosing again. The startup values are
        /// gathered before SerializeObjects runs.
        /// </summary>
        private void frmMainBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            Wireless.Transceiver.SetLED(Wireless.LEDState.POWER, (byte)Wireless.RemoteID.Remote1);            
            
            if (closeCall == false)
            {
                closeCall = true;
                ResetGlobalRPR3(); 
                Thread.Sleep(500);
                PopulateStartupValues();
                SerializeObjects();
                // ExitApplication is run on the form's UI thread when the close comes from another
                // thread.
                if (InvokeRequired)
                    Invoke(new Action<string>(ExitApplication), "");
                else
                    ExitApplication("");
            }
        }
        private void ExitApplication(string str)
        {
            try
            {
                // Any exception thrown while exiting is swallowed.
                Application.Exit();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Game-length combo, where the items are minutes and index 0 means no limit. Setup changes
        /// made before the first show are ignored.
        /// </summary>
        private void cmbGameLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (firstLaunch)
                return;
            // After the start, a longer length is applied without asking. If the timer is already
            // running, timePassed is kept: going from 5 to 10 minutes after 61 ticks gives
            // totalGameLength 600, so the next tick shows 539 seconds left.
            if (!btnStart.Visible && (oldGameLength != 0 || totalGameLength == -1) && cmbGameLength.SelectedIndex > 0 && Convert.ToInt32(cmbGameLength.SelectedItem) > oldGameLength)
            {
                if (cmbGameLength.SelectedIndex > 0)
                {
                    btnPause.Text = "Pause";
                    btnPause.Visible = true;
                    totalGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString()) * 60;
                    oldGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString());
                    if (!timerGameLength.Enabled)
                    {

                        totalGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString()) * 60;
                        oldGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString());
                        timePassed = 1;
                        txtTimeCount.Text = cmbGameLength.SelectedItem.ToString() + ":00";
                        frmScoreBoard.GetInstance().GameTimeLeft = txtTimeCount.Text;
                        timerGameLength.Start();
                    }
                }
                else
                    btnPause.Visible = false;
            }
            else if (cmbGameLength.SelectedIndex > 0)
            {
                // A shorter or equal length while a game is running asks first. Yes restarts the
                // countdown at the full new length with timePassed 1; No puts the previous length
                // back in the combo.
                if (Options.GameStarted)
                {
                    frmMessageBox frm = frmMessageBox.GetInstance();
                    frm.lblMsg.Text = "Do you want to reset the timer to " + Convert.ToInt32(cmbGameLength.SelectedItem) + " ?";

                    if (frm.ShowDialog() == DialogResult.Yes)
                    {
                        totalGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString()) * 60;
                        oldGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString());
                        timePassed = 1;
                        txtTimeCount.Text = cmbGameLength.SelectedItem.ToString() + ":00";
                        frmScoreBoard.GetInstance().GameTimeLeft = txtTimeCount.Text;
                        btnPause.Text = "Pause";
                        btnPause.Visible = true;
                    }
                    else
                    {
                        cmbGameLength.SelectedItem = oldGameLength;
                        cmbGameLength.SelectedText = oldGameLength.ToString();
                        cmbGameLength.Invalidate();
                    }
                }
                else
                {
                    // Before a game starts, the new length is applied directly and the countdown
                    // starts from full.
                    totalGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString()) * 60;
                    oldGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString());
                    timePassed = 1;
                    txtTimeCount.Text = cmbGameLength.SelectedItem.ToString() + ":00";
                    frmScoreBoard.GetInstance().GameTimeLeft = txtTimeCount.Text;
                    btnPause.Text = "Pause";
                    btnPause.Visible = true;
                }
            }
            else if (cmbGameLength.SelectedIndex == 0)
            {
                // -1 is the no-limit value that timerGameLength_Tick checks before counting.
                totalGameLength = -1;
                oldGameLength = 0;
                timePassed = 0;
                txtTimeCount.Text = "";
                frmScoreBoard.GetInstance().GameTimeLeft = txtTimeCount.Text;
                btnPause.Visible = false;
                if (timerGameLength.Enabled)
                {
                    timerGameLength.Enabled = false;
                }
            }

            if (txtPlayerId.Enabled)
            {
                txtPlayerId.Focus();
            }
        }

        /// <summary>
        /// While the sound dialog is open, the global hooks are removed if they are in use, so key
        /// presses in the dialog do not reach HookManager_KeyDown. Custom sounds are reloaded after
        /// the dialog closes, and then the hooks are restored.
        /// </summary>
        private void btnSounds_Click(object sender, EventArgs e)
        {
            if (Options.GameStarted && !txtPlayerId.Visible)
                RemoveHooks();
            ScoreMaster.Forms.frmSoundEffects.GetInstance().ShowDialog();
            ScoreMaster.Forms.frmSoundEffects.GetInstance().Close();
            PopulateCustomSounds();
            if (Options.GameStarted && !txtPlayerId.Visible)
                AddUpHooks();
            if (txtPlayerId.Enabled)
            {
                txtPlayerId.Focus();
            }
        }


        /// <summary>
        /// Builds htDefaultSound from files in the Sound Effects folder under ConfigPath whose
        /// names start with "PL". The key is the two characters after the prefix with leading zeros
        /// removed.
        /// </summary>
        private void PopulateDefaultSounds()
        {
            if (Directory.Exists(GlobalValues.ConfigPath + "\\Sound Effects"))
            {
                string key = "";
                string[] files = Directory.GetFiles(GlobalValues.ConfigPath + "\\Sound Effects");

                foreach (string file in files)
                {
                    key = System.IO.Path.GetFileName(file);
                    if (key.StartsWith("PL"))
                    {
                        // TrimStart drops every leading 'P' or 'L'. For example, "PL07 buzz.wav"
                        // becomes "07 buzz.wav", then "07", then "7".
                        key = key.TrimStart("PL".ToCharArray());
                        key=key.Substring(0, 2);
                        key = key.TrimStart("0".ToCharArray());
                        htDefaultSound.Add(key, file);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the sound for a player key. A custom sound is used when one exists and its file
        /// exists and is not an image; otherwise the ding is used. When the needed file is missing,
        /// the result is empty.
        /// </summary>
        private string GetDefualtFileToPlay(string key)
        {
            string file = string.Empty;

            if (htCustomSound.ContainsKey(key))
            {
                file = htCustomSound[key];

                if (!File.Exists(file))
                    if (File.Exists(GlobalValues.DingSound))
                        file = GlobalValues.DingSound;
                    else
                        file = string.Empty;
                else if(imageExtensions.Contains(System.IO.Path.GetExtension(file.ToLower())))
                {
                    if (File.Exists(GlobalValues.DingSound))
                        file = GlobalValues.DingSound;
                    else
                        file = string.Empty;
                }
            }
            else
            {
                // "-1" is the time's-up key, which maps to a fixed file under the startup folder.
                if (key == "-1")  // time's up 
                    return Application.StartupPath + "\\Sound Effects\\Time's Up.mp3";

                int index = 0;

                try
                {
                    index = Convert.ToInt32(key);
                }
                catch (Exception)
                { }

                // A key that does not parse leaves index at 0, which passes the test, so it also
                // gets the ding.
                if (index <= 50 && File.Exists(GlobalValues.DingSound))
                    file = GlobalValues.DingSound;
                else
                    file = string.Empty;
            }

            return file;
        }

        /// <summary>
        /// Existing mp3 and wav files play through mp3Player. Any other existing file plays through
        /// player in hidden mode at volume 20. A missing file plays nothing.
        /// </summary>
        private void PlayFile(string file)
        {
            if (File.Exists(file) && (file.EndsWith(".mp3", StringComparison.CurrentCultureIgnoreCase) || file.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase)) )
            {
                mp3Player.Open(file);
                mp3Player.Play();
            }
            else if (File.Exists(file))
            {
                player.HiddenMode = true;
                player.PlaySoundFile(file);
                player.SetVolume(20);
            }
        }

        private void PlayFlashSoundFile(string file)
        {
            // SoundPlayer.Play loads and plays the file asynchronously.
            new System.Media.SoundPlayer(file).Play();
        }

        /// <summary>
        /// Plays the ding through player at volume 0, so nothing is heard.
        /// </summary>
        private void LoadPlayFile()
        {
            if (File.Exists(GlobalValues.DingSound))
            {
                player.HiddenMode = true;
                player.PlaySoundFile(GlobalValues.DingSound);
                player.SetVolume(0);
            }
        }

        /// <summary>
        /// Removes the hooks first, then closes the form, which runs FormClosing and its save,
        /// before exiting.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveHooks();
            this.Close();
            Application.Exit();
        }

        /// <summary>
        /// Audio files play through mp3Player. Any other file opens in a SimplePlayer window placed
        /// inside pnlMdi as a child control and docked to fill it.
        /// </summary>
        private void PlayVideos(string fileName)
        {
            if (File.Exists(fileName) && (fileName.EndsWith(".mp3", StringComparison.CurrentCultureIgnoreCase) || fileName.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase)))
            {
                mp3Player.Open(fileName);
                mp3Player.Play();
            }
            else
            {
                SimplePlayer.MainWindow embeddedPlayer = new SimplePlayer.MainWindow();
                embeddedPlayer.FileName = fileName;
                embeddedPlayer.SecondaryDisplay = false;
                embeddedPlayer.FormClosing += embeddedPlayer_FormClosing;
                embeddedPlayer.TopLevel = false;
                embeddedPlayer.Size = pnlMdi.Size;
                pnlMdi.Controls.Add(embeddedPlayer);
                embeddedPlayer.Dock = DockStyle.Fill;

                // With a secondary display attached, a second top-most window plays the same file,
                // and the embedded copy is muted with SetVolume(0).
                if (GlobalValues.SecondaryAttached)
                {
                    secondaryPlayer = new SimplePlayer.MainWindow();
                    secondaryPlayer.FileName = fileName;
                    secondaryPlayer.SecondaryDisplay = true;
                    secondaryPlayer.TopMost = true;
                    embeddedPlayer.SetVolume(0);
                    secondaryPlayer.Show();

                }
                embeddedPlayer.Show();

                // eventData is subscribed only after the embedded player has been shown.
                embeddedPlayer.eventData += embeddedPlayer_eventData;

            }
        }

    }
}
