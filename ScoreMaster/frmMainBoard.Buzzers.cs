/*
 * Handles input from wireless buzzer remotes, the keyboard and the menus of the main scoring
 * board, and drives serial and wireless score packets. A remote press goes through
 * ProcessButtonPressed to one of two paths: normal play (ExecuteGameResponse, then either host
 * commands or BuzzerPressed) or reaction-time mode (ExecuteMSResponse, which records press times
 * until a target count is reached). Key presses reach media playback and the start of
 * reaction-time mode through frmMainBoard_KeyDown. DeclareWinner ends a game and picks a winner or
 * a tie. SendC2CInfo, AlertRPR3 and AlertLockRPR3 build fixed-layout, caret-separated text
 * packets, and send them on comPort when it is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScoreMaster.Classes;
using System.Diagnostics;
using System.IO.Ports;
using data = System.Data;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using ScoreMaster.Forms;
using System.Text.RegularExpressions;

namespace ScoreMaster
{
    public partial class frmMainBoard : frmParent
    {
        /// <summary>
        /// Static time counter, shared by every instance. ExecuteResponseModeOptions resets it to 0
        /// when reaction-time mode starts, and RecordMSResponse stores its current value as a
        /// player's response time.
        /// </summary>
        private static long msCount;

        /// <summary>
        /// Forwards the embedded player's event to the secondary player as a play/pause toggle. It
        /// does nothing when no secondary player exists.
        /// </summary>
        private void embeddedPlayer_eventData(object sender, EventArgs e)
        {
            if (secondaryPlayer != null)
            {
                secondaryPlayer.PlayPauseAction();
            }
        }

        /// <summary>
        /// Closes the secondary player together with the embedded one.
        /// </summary>
        private void embeddedPlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors while closing secondaryPlayer are ignored so they cannot stop this form from closing.
            try
            {
                if (secondaryPlayer != null) secondaryPlayer.Close();
            }
            catch (Exception) { }
        }

        private void fentetorButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the options dialog with the game clock and hooks suspended, then reapplies every
        /// setting the dialog may have changed.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hooks are removed only while a game runs and the player-id box is hidden. The same
            // condition is evaluated again after the dialog to add them back.
            if (Options.GameStarted && !txtPlayerId.Visible) RemoveHooks();

            // Remembers whether the game-length timer was running, so that only a timer that was
            // running is restarted after the dialog.
            bool timerGameLengthStatus = timerGameLength.Enabled;
            if (timerGameLengthStatus) timerGameLength.Enabled = false;

            // The dialog is modal, so the reload steps below run only after the user closes it.
            Forms.frmOptions.GetInstance().ShowDialog();
            Forms.frmOptions.GetInstance().Close();

            //Start of Reset Options Tables
            PopulateOptionsTable();
            PopulateLogoSettings();
            //Start of Reset Com Port
            ResetComPort();

            // The scoreboard is recoloured only when a secondary display is attached.
            if (GlobalValues.SecondaryAttached) frmScoreBoard.GetInstance().CustomizeColor();
            if (timerGameLengthStatus) timerGameLength.Start();

            if (Options.GameStarted && !txtPlayerId.Visible) AddUpHooks();

        }

        /// <summary>
        /// Opens the update page through the shell's default handler, then returns focus to the
        /// player-id box if it is enabled.
        /// </summary>
        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor-updates.example/software_upgrades.php");
            if (txtPlayerId.Enabled) txtPlayerId.Focus();
        }

        /// <summary>
        /// Shows the shared about dialog through Invoke, so it runs on this form's UI thread. Hooks
        /// are suspended around it under the same condition used by the options menu.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Options.GameStarted && !txtPlayerId.Visible) RemoveHooks();
            Invoke(new Func<System.Windows.Forms.DialogResult>(DGApplication.UI.WinForms.HelpAbout.Instance.ShowDialog));
            if (Options.GameStarted && !txtPlayerId.Visible) AddUpHooks();
            if (txtPlayerId.Enabled) txtPlayerId.Focus();
        }

        /// <summary>
        /// Shows a new projector dialog modally and closes it once the user dismisses it.
        /// </summary>
        private void connectToProjectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProjector projector = new frmProjector();
            projector.ShowDialog();
            projector.Close();
            if (txtPlayerId.Enabled) txtPlayerId.Focus();
        }

        /// <summary>
        /// Carries out the action assigned in Options to the host remote's Red, Black, Blue, Green
        /// or Yellow button. The Red button reads HostRemoteLeftUp, Black reads LeftDown, Blue
        /// reads RightUp, Green reads RightDown and Yellow reads Bottom. Correct, incorrect and
        /// skip act only while a player is active (ActivePlayerId not 0). Enable/disable acts only
        /// when no player is active. Lock and unlock-all act in either case. A button whose setting
        /// matches none of these does nothing.
        /// </summary>
        private void TM140HostRemoteCommand(Wireless.Buttons val)
        {
            switch (val)
            {
                case Wireless.Buttons.Red:
                    if (Options.HostRemoteLeftUp == GlobalValues.HOSTREMOTECORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.CORRECT);
                    }
                    else if (Options.HostRemoteLeftUp == GlobalValues.HOSTREMOTEINCORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.INCORRECT);
                    }
                    else if (Options.HostRemoteLeftUp == GlobalValues.HOSTREMOTESKIP)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.SKIP);
                    }
                    else if (Options.HostRemoteLeftUp == GlobalValues.BuzzerEnableORDisable)
                    {
                        if (Options.ActivePlayerId == 0) BuzzerEnableDisable();
                    }
                    else if (Options.HostRemoteLeftUp == GlobalValues.UnLockAllContestants)
                    {
                        UnLockAllContestants();
                    }
                    else if (Options.HostRemoteLeftUp == GlobalValues.LockAllContestants)
                    {
                        LockAllContestants();
                    }
                    break;

                case Wireless.Buttons.Black:
                    if (Options.HostRemoteLeftDown == GlobalValues.HOSTREMOTECORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.CORRECT);
                    }
                    else if (Options.HostRemoteLeftDown == GlobalValues.HOSTREMOTEINCORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.INCORRECT);
                    }
                    else if (Options.HostRemoteLeftDown == GlobalValues.HOSTREMOTESKIP)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.SKIP);
                    }
                    else if (Options.HostRemoteLeftDown == GlobalValues.BuzzerEnableORDisable)
                    {
                        if (Options.ActivePlayerId == 0) BuzzerEnableDisable();
                    }
                    else if (Options.HostRemoteLeftDown == GlobalValues.UnLockAllContestants)
                    {
                        UnLockAllContestants();
                    }
                    else if (Options.HostRemoteLeftDown == GlobalValues.LockAllContestants)
                    {
                        LockAllContestants();
                    }
                    break;

                case Wireless.Buttons.Blue:
                    if (Options.HostRemoteRightUp == GlobalValues.HOSTREMOTECORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.CORRECT);
                    }
                    else if (Options.HostRemoteRightUp == GlobalValues.HOSTREMOTEINCORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.INCORRECT);
                    }
                    else if (Options.HostRemoteRightUp == GlobalValues.HOSTREMOTESKIP)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.SKIP);
                    }
                    else if (Options.HostRemoteRightUp == GlobalValues.BuzzerEnableORDisable)
                    {
                        if (Options.ActivePlayerId == 0) BuzzerEnableDisable();
                    }
                    else if (Options.HostRemoteRightUp == GlobalValues.UnLockAllContestants)
                    {
                        UnLockAllContestants();
                    }
                    else if (Options.HostRemoteRightUp == GlobalValues.LockAllContestants)
                    {
                        LockAllContestants();
                    }
                    break;

                case Wireless.Buttons.Green:
                    if (Options.HostRemoteRightDown == GlobalValues.HOSTREMOTECORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.CORRECT);
                    }
                    else if (Options.HostRemoteRightDown == GlobalValues.HOSTREMOTEINCORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.INCORRECT);
                    }
                    else if (Options.HostRemoteRightDown == GlobalValues.HOSTREMOTESKIP)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.SKIP);
                    }
                    else if (Options.HostRemoteRightDown == GlobalValues.BuzzerEnableORDisable)
                    {
                        if (Options.ActivePlayerId == 0) BuzzerEnableDisable();
                    }
                    else if (Options.HostRemoteRightDown == GlobalValues.UnLockAllContestants)
                    {
                        UnLockAllContestants();
                    }
                    else if (Options.HostRemoteRightDown == GlobalValues.LockAllContestants)
                    {
                        LockAllContestants();
                    }
                    break;

                case Wireless.Buttons.Yellow:
                    if (Options.HostRemoteBottom == GlobalValues.HOSTREMOTECORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.CORRECT);
                    }
                    else if (Options.HostRemoteBottom == GlobalValues.HOSTREMOTEINCORRECT)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.INCORRECT);
                    }
                    else if (Options.HostRemoteBottom == GlobalValues.HOSTREMOTESKIP)
                    {
                        if (Options.ActivePlayerId != 0) frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.SKIP);
                    }
                    else if (Options.HostRemoteBottom == GlobalValues.BuzzerEnableORDisable)
                    {
                        if (Options.ActivePlayerId == 0) BuzzerEnableDisable();
                    }
                    else if (Options.HostRemoteBottom == GlobalValues.UnLockAllContestants)
                    {
                        UnLockAllContestants();
                    }
                    else if (Options.HostRemoteBottom == GlobalValues.LockAllContestants)
                    {
                        LockAllContestants();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Turns a player label into a number. A plain integer string is returned as is. Otherwise
        /// the first character is a letter prefix: all leading copies of it are trimmed and the
        /// rest is remapped by prefix. For example, "B25" becomes 5, "B20" becomes 10, "C15"
        /// becomes 5, "C20" stays 20, "D20" becomes 40, "D5" becomes 15, "E20" becomes 30 and "F20"
        /// becomes 50.
        /// </summary>
        private int GetPlayerNumber(string str)
        {
            int val;
            // When parsing fails, TryParse leaves val at 0. An unrecognised prefix therefore
            // returns 0. An empty string throws on str[0], and a non-numeric remainder makes
            // Convert.ToInt32 throw.
            if (int.TryParse(str, out val)) return val;

            string charstring = str[0].ToString();
            string numstring = str.TrimStart(charstring.ToCharArray());
            switch (charstring)
            {
                case "B":
                    val = Convert.ToInt32(numstring);
                    if (val == 20) val -= 10;
                    else val -= 20;
                    break;
                case "C":
                    val = Convert.ToInt32(numstring);
                    if (val == 20) val = 20;
                    else val -= 10;
                    break;
                case "E":
                    val = Convert.ToInt32(numstring);
                    if (val == 20) val += 10;
                    break;
                case "D":
                    val = Convert.ToInt32(numstring);
                    if (val == 20) val += 20;
                    else val += 10;
                    break;
                case "F":
                    val = Convert.ToInt32(numstring);
                    if (val == 20) val += 30;
                    else val += 20;
                    break;
            }

            return val;
        }

        /// <summary>
        /// Routes a remote press. With reaction-time mode off, it goes to normal game handling.
        /// With the mode on, it is recorded only after the mode has started (CurrentStatus) and
        /// while buzzers are active. Otherwise the press is ignored.
        /// </summary>
        private void ProcessButtonPressed(Wireless.Transceiver.RemoteEventArgs e)
        {
            if (!ReactionTime.ReactionTimeStatus) ExecuteGameResponse(e);
            else if (ReactionTime.CurrentStatus)
            {
                if (buzzerActive) ExecuteMSResponse(e);
            }
        }

        /// <summary>
        /// Only remotes numbered below 21 are recorded. The completion check still runs on every
        /// press, including presses from higher-numbered remotes.
        /// </summary>
        private void ExecuteMSResponse(Wireless.Transceiver.RemoteEventArgs e)
        {
            if (e.Remote < 21)
            {
                RecordMSResponse(e.Remote);
            }

            // Once the number of distinct responders equals the target set in
            // ExecuteResponseModeOptions, both timers stop, the command timer starts, all Remote1
            // LEDs flash, and the lights-off timer is started to end the flashing.
            if (responseTrack.Count == ReactionTime.TotalBuzzerResponses)
            {
                TotalResponseModetimer.Stop();
                timerMilliSecond.Stop();
                timerExecuteCommand.Start();
                Wireless.Transceiver.SetLED(Wireless.LEDState.FLASH, (byte)Wireless.RemoteID.Remote1);
                timerLightsOff.Start();
            }
        }

        /// <summary>
        /// Saves a player's first press time both in responseTrack, used for the duplicate check
        /// and the count, and as a PlayerResponseTime in the responseTimes queue.
        /// </summary>
        private void RecordMSResponse(int playerId)
        {
            // Only a player's first press counts. Repeats are dropped, so each player appears once
            // in responseTimes, in press order.
            if (!responseTrack.ContainsKey(playerId))
            {
                responseTrack.Add(playerId, msCount);
                PlayerResponseTime responseTime = new PlayerResponseTime();
                responseTime.PlayerId = playerId;
                responseTime.ResponseTime = responseTrack[playerId];
                responseTimes.Enqueue(responseTime);
            }
        }

        /// <summary>
        /// Handles a press during normal play. Remote 30 goes to the host command handler when
        /// HostRingAs30 is off, or when a game is running and a player is active. Otherwise, if
        /// HostRingAs30 is on and no player is active, remote 30 falls through and is treated as a
        /// contestant.
        /// </summary>
        private void ExecuteGameResponse(Wireless.Transceiver.RemoteEventArgs e)
        {
            if (!Options.HostRingAs30 && e.Remote == 30) { TM140HostRemoteCommand(e.Button); }
            else if (Options.ActivePlayerId > 0 && Options.GameStarted && e.Remote == 30) { TM140HostRemoteCommand(e.Button); }
            else if (buzzerActive)
            {
                // A contestant buzz counts only while a game runs and no one holds the floor.
                // Setting ActivePlayerId in BuzzerPressed therefore blocks every later buzz until
                // it returns to 0.
                if (Options.GameStarted && Options.ActivePlayerId == 0)
                {
                    int pid = e.Remote;

                    // Positive remote numbers are mapped through GetRoutedValue before the range
                    // and lock checks, so both checks use the routed number.
                    if (pid > 0) pid = GetRoutedValue(pid);
                    if (pid > 0 && pid <= 26)
                    {
                        // Locked players are kept as strings, so the check converts pid to text.
                        // The lock list is checked only when the lock box is ticked.
                        if (chkbLock.Checked && lockedPlayersList.Contains(pid.ToString())) return;
                        // Routed ids from 1 to 26 wait 100 ms on the calling thread before being
                        // accepted. Other ids are passed on at once.
                        System.Threading.Thread.Sleep(100);
                        BuzzerPressed(pid);
                    }
                    else
                    {
                        if (chkbLock.Checked && lockedPlayersList.Contains(pid.ToString())) return;
                        BuzzerPressed(pid);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the floor to a player: it lights that player's LED, sets ActivePlayerId, runs the
        /// same handling as clicking the player, and clears and disables the manual id box. An id
        /// outside 1 to 50, or one not in htPlayers, resets ActivePlayerId to 0 instead.
        /// </summary>
        private void BuzzerPressed(int pid)
        {
            if (pid >= 1 && pid <= 50 && htPlayers.ContainsKey(pid))
            {
                Wireless.Transceiver.SetLED(Wireless.LEDState.ON, pid, (byte)Wireless.RemoteID.Remote1);
                Options.ActivePlayerId = pid;
                PerformPlayerClcik(pid);
                txtPlayerId.Clear();
                txtPlayerId.Enabled = false;

            }
            else Options.ActivePlayerId = 0;
        }

        /// <summary>
        /// Reuses the reset-score button handler, then returns focus to the player-id box.
        /// </summary>
        private void resetScoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnResetSocre_Click(sender, e);
            if (txtPlayerId.Enabled) txtPlayerId.Focus();
        }


        /// <summary>
        /// Ends the game only when no flash animation is playing.
        /// </summary>
        private void btnEndGame_Click(object sender, EventArgs e)
        {
            if (!GlobalValues.FlashRunning)
                DeclareWinner();
        }

        /// <summary>
        /// Ends the game. It hides the scoreboard fields, clears locks, stops the game clock, and
        /// picks finalWinner as a player name or id, "TIE!", or an empty string. A winner or tie
        /// animation plays only if a game was running.
        /// </summary>
        private void DeclareWinner()
        {
            frmScoreBoard.GetInstance().FieldVisible = false;
            fentetorTPanelScoreBoard.BringToFront();
            lockedPlayersList.Clear();

            // During a quick abort the response-result form is left open. The flag is reset to
            // false at the end of this method.
            if (!quickAbortion)
            {
                frmResponseResult.GetInstance().Close();
            }

            // After sorting, the code below treats highestPlayer[0] as the leader and compares it
            // with highestPlayer[1].
            highestPlayer.Sort(ValteTo.PlayerData.ComparePlayerScore);

            timerGameLength.Stop();
            btnPause.Visible = false;
            btnStart.Visible = true;
            txtPlayerId.Enabled = false;
            frmGameResult frmGameResult = frmGameResult.GetInstance();
            frmGameResult.TopLevel = false;
            string finalWinner = "";
            List<string> contestantWithHighestScore = new List<string>();

            int maxScore = 0;
            if (Options.EnableTieWinner)
            {
                // Collects the leading run of players with equal NScore. For example, scores 50,
                // 50, 30 give the first two ids, and the loop stops at 30.
                for (int i = 0; i < highestPlayer.Count; i++)
                {
                    if (i > 0)
                    {
                        if (maxScore != highestPlayer[i].NScore)
                        {
                            break;
                        }
                    }
                    maxScore = highestPlayer[i].NScore;
                    contestantWithHighestScore.Add(highestPlayer[i].PlayerId);
                }

                // The tie-break applies only with at least two tied leaders, a positive
                // firstWinnerScore and a non-empty winnerQueue. The queue is read in order, and
                // the first tied leader found wins. Queue entries for players who are not tied are
                // discarded.
                if (firstWinnerScore > 0 && winnerQueue.Count > 0 && contestantWithHighestScore.Count >= 2 && highestPlayer.Count >= 2)
                {
                    string winner = "";
                    while (winnerQueue.Count > 0)
                    {
                        winner = winnerQueue.Dequeue();
                        if (contestantWithHighestScore.Contains(winner))
                        {
                            finalWinner = winner;
                            // A configured name replaces the bare id when one exists.
                            if (playerNames.ContainsKey(finalWinner)) finalWinner = playerNames[finalWinner];
                            break;
                        }
                    }
                    // The tie-break state is cleared whether or not a queued player matched, so it
                    // never carries over into the next game.
                    contestantWithHighestScore.Clear();
                    winnerQueue.Clear();
                    firstWinnerScore = 0;
                }
            }
            else
            {
                contestantWithHighestScore.Clear();
                winnerQueue.Clear();
                firstWinnerScore = 0;
            }

            // Fallback when no tie-break chose anyone. Equal Score strings in the first two places
            // give "TIE!", otherwise the leader wins. With fewer than two players finalWinner
            // stays empty and no animation plays.
            if (string.IsNullOrEmpty(finalWinner))
            {
                if (highestPlayer.Count >= 2 && highestPlayer[0].Score.Equals(highestPlayer[1].Score))
                {
                    finalWinner = "TIE!";
                }
                else if (highestPlayer.Count >= 2 && !highestPlayer[0].Score.Equals(highestPlayer[1].Score))
                {
                    finalWinner = highestPlayer[0].PlayerId;
                    if (playerNames.ContainsKey(finalWinner)) finalWinner = playerNames[finalWinner];
                }
            }
            if (Options.GameStarted)
            {
                timerGameLength.Stop();
                txtTimeCount.Text = "";
                frmScoreBoard.GetInstance().GameTimeLeft = "";
                if (!string.IsNullOrEmpty(finalWinner) && !finalWinner.Equals("TIE!"))
                {
                    int num = 0;
                    // A winner that is still a bare numeric id is shown as "Player N". For
                    // example, "7" becomes "Player 7".
                    if (int.TryParse(finalWinner, out num))
                    {
                        finalWinner = "Player " + finalWinner;
                    }
                    WinnerName = finalWinner;
                    PlayFlashAnimation(FlashVideos.WINNER);
                }
                else if (finalWinner.Equals("TIE!"))
                {
                    PlayFlashAnimation(FlashVideos.TIE);
                }
                Options.GameStarted = false;
            }
            quickAbortion = false;
        }

        /// <summary>
        /// Ctrl+Z opens the player names dialog. Every other key goes to both the media hotkeys and
        /// the reaction-time start logic.
        /// </summary>
        private void frmMainBoard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Z)
            {
                playerNamesToolStripMenuItem_Click(sender, e);
            }
            else
            {
                ExecuteMediaPlay(e);
                ExecuteResponseModeOptions(e);
            }
        }

        /// <summary>
        /// Letter keys play custom media keyed by KeyValue minus 12. For example, A (65) looks up
        /// "53".
        /// </summary>
        private void ExecuteMediaPlay(KeyEventArgs e)
        {
            #region media
            if (e.KeyValue >= (int)Keys.A && e.KeyValue <= (int)Keys.Z)
            {
                // Y, N and P play media only when media hotkeys take priority or no child form is
                // open in pnlMdi. This leaves those keys free for an open child form.
                if (e.KeyData == Keys.Y || e.KeyData == Keys.N || e.KeyData == Keys.P)
                {
                    if (Options.MediaHotKeyPreference || pnlMdi.Controls.Count == 0) PlayCustomMedia(Convert.ToString(e.KeyValue - 12));
                }
                else
                    PlayCustomMedia(Convert.ToString(e.KeyValue - 12));
            }
            #endregion
        }

        /// <summary>
        /// Arms reaction-time mode when it is enabled but not yet started.
        /// </summary>
        private void ExecuteResponseModeOptions(KeyEventArgs e)
        {
            if (ReactionTime.ReactionTimeStatus && !ReactionTime.CurrentStatus)
            {
                // Sets the target response count from the combo box when the selection is at most
                // 20. A larger selection is reset to 20, and the target is not changed on this key
                // press.
                if (Convert.ToInt32(cmbContestant.SelectedItem) <= 20) ReactionTime.TotalBuzzerResponses = Convert.ToInt32(cmbContestant.SelectedItem);
                else cmbContestant.SelectedItem = 20;


                // "Any Key" starts on any key press. Otherwise only the configured letter starts
                // it, compared using GetChar's upper-case result.
                if (ReactionTime.StartTimerWithKey.Equals("Any Key"))
                {
                    ReactionTime.CurrentStatus = true;
                    // Resetting msCount at the start means every recorded time is measured from
                    // this key press.
                    msCount = 0;
                    timerMilliSecond.Start();
                }

                else if (e.KeyValue >= (int)Keys.A && e.KeyValue <= (int)Keys.Z && GetChar(e).Equals(ReactionTime.StartTimerWithKey))
                {
                    ReactionTime.CurrentStatus = true;
                    msCount = 0;
                    timerMilliSecond.Start();
                }

                if (ReactionTime.CurrentStatus && !ReactionTime.ShowScoreSummary)
                {
                    frmReactionTime.GetInstance().SetMeToSecondaryDisplay();
                    frmReactionTime.GetInstance().Show();
                }

                if (ReactionTime.CurrentStatus && ReactionTime.TurnOnBuzzerLights)
                {
                    Wireless.Transceiver.SetLED(Wireless.LEDState.ON, (byte)Wireless.RemoteID.Remote1);
                    timerLightsOn.Start();
                }

                if (ReactionTime.CurrentStatus && ReactionTime.TimerLength > 0)
                {
                    // TimerLength is in seconds and the timer takes milliseconds. For example, 15
                    // becomes 15000, which bounds how long responses are collected.
                    TotalResponseModetimer.Interval = ReactionTime.TimerLength * 1000;
                    TotalResponseModetimer.Start();
                }
            }
        }

        /// <summary>
        /// Returns the key's letter in upper case. Without Shift, a letter code is shifted to lower
        /// case (65 'A' becomes 'a') and then upper-cased again, so 'A' and Shift+A both give "A".
        /// </summary>
        private string GetChar(KeyEventArgs e)
        {
            int charValue = e.KeyValue;
            if (!e.Shift && charValue >= 65 && charValue <= 90)
                return Convert.ToChar(charValue + 32).ToString().ToUpper();
            else
                return Convert.ToChar(charValue).ToString().ToUpper();

        }

        /// <summary>
        /// Custom sounds are keyed by the key code as a string.
        /// </summary>
        public bool CustomMediaAvailable(int keyCode)
        {
            return htCustomSound.ContainsKey(keyCode.ToString());
        }

        /// <summary>
        /// Shows the player configuration dialog with hooks suspended, then reloads player names
        /// from the saved file.
        /// </summary>
        private void playerNamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Options.GameStarted && !txtPlayerId.Visible) RemoveHooks();
            frmPlayerConfig.GetInstance().ShowDialog();
            frmPlayerConfig.GetInstance().Close();
            PopulatePlayerNames();
            if (Options.GameStarted && !txtPlayerId.Visible) AddUpHooks();
        }

        /// <summary>
        /// Loads player names from PlayerNameConfig.xml in the config folder and publishes them to
        /// the scoreboard.
        /// </summary>
        private void PopulatePlayerNames()
        {
            List<PlayerNameConfig> tempPlayerNameConfig = new List<PlayerNameConfig>();
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(List<Classes.PlayerNameConfig>));
                using (TextReader textReader = new StreamReader(GlobalValues.ConfigPath + "\\PlayerNameConfig.xml"))
                {
                    // DTD processing is prohibited and no resolver is set, so the file is read
                    // without fetching external entities.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (XmlReader xmlReader = XmlReader.Create(textReader, settings))
                    {
                        tempPlayerNameConfig = (List<PlayerNameConfig>)reader.Deserialize(xmlReader);
                    }
                    // Any read or parse error is swallowed and leaves an empty list. In that case
                    // the existing names in playerNames are kept.
                    textReader.Close();
                }
            }
            catch (Exception)
            {
            }

            if (playerNames == null) playerNames = new Dictionary<string, string>();
            // Names are replaced only when the file yields at least one entry. Keys are RowId
            // strings, so a duplicate RowId makes Dictionary.Add throw.
            if (tempPlayerNameConfig != null && tempPlayerNameConfig.Count > 0)
            {
                playerNames.Clear();
                foreach (PlayerNameConfig pnc in tempPlayerNameConfig)
                {
                    playerNames.Add(pnc.RowId.ToString(), pnc.PlayerName);
                }
            }

            // The scoreboard receives the same dictionary instance, not a copy, and then refreshes
            // before SynchPlayerName runs.
            frmScoreBoard.GetInstance().PlayerNames = playerNames;
            frmScoreBoard.GetInstance().RefreshPlayerNames();
            SynchPlayerName();
        }

        /// <summary>
        /// Builds one 114-character, caret-separated player packet and sends it. The lock and the
        /// 100 ms sleep at the end space out packets sent from concurrent callers.
        /// </summary>
        public void SendC2CInfo(int pintPlayerNumber)
        {
            lock (this)
            {
                string strPacket = "";
                string strBuilder = "";
                Int32 intCounter = 0;
                string sign = "";

                // Player numbers outside 1 to comPlayerLimit send nothing.
                if (pintPlayerNumber < 1 || pintPlayerNumber > comPlayerLimit)
                {
                    return;
                }
                /* * * * * * * * * * * * * * * * * * * * * * * * * * * */
                //...Packet (114 bytes total)
                strPacket = Convert.ToString(pintPlayerNumber);
                // Pads single-digit numbers to two characters. For example, 5 becomes "05".
                if (!(pintPlayerNumber > 9)) strPacket = "0" + strPacket;
                strPacket = strPacket + "^";
                //...Player Name (10 bytes)
                strBuilder = "";
                // Requires an entry in playerNames for this player. The name is padded with "~" to
                // exactly 10 characters, so "Amy" becomes "Amy~~~~~~~", and longer names are cut
                // to 10.
                strBuilder = playerNames[pintPlayerNumber.ToString()].TrimStart(' ').TrimEnd(' ');
                if (strBuilder.Trim().Length < 10)
                {
                    intCounter = strBuilder.Trim().Length + 1;
                    for (; !(intCounter > 10); intCounter++)
                    {
                        strBuilder = strBuilder + "~";
                    }
                }
                else
                {
                    strBuilder = strBuilder.Substring(0, 10);  //limit to 10 chars
                }
                strPacket = strPacket + strBuilder;
                strPacket = strPacket + "^";  //add field separator between name and score - ^
                /* * * * * * * * * * * * * * * * * * * * * * * * * * * */
                //...Player Score (sign + 6 digits)
                strBuilder = "";
                if (htPlayers.ContainsKey(pintPlayerNumber))
                {
                    strBuilder = htPlayers[pintPlayerNumber].Score;
                    // The first character of the score is taken as its sign. A leading "-" is
                    // stripped and kept, and any other first character is left in place with "+"
                    // assumed.
                    sign = strBuilder[0].ToString();
                }
                else
                {
                    strBuilder = "0";
                    sign = "+";
                }

                if (sign == "-")
                {
                    strBuilder = strBuilder.Substring(1);
                }
                else
                {
                    sign = "+";
                }

                int val;
                // Zero-pads the magnitude to 6 digits and prefixes the sign. For example, "-42"
                // becomes "-000042". A magnitude of 7 or more digits is not padded, so the length
                // check below fails and nothing is sent.
                if (int.TryParse(strBuilder, out val))
                {
                    if (strBuilder.Trim().Length == 0)
                    {
                        strBuilder = "000000";
                    }
                    else if (strBuilder.Trim().Length == 1)
                    {
                        strBuilder = "00000" + strBuilder;
                    }
                    else if (strBuilder.Trim().Length == 2)
                    {
                        strBuilder = "0000" + strBuilder;
                    }
                    else if (strBuilder.Trim().Length == 3)
                    {
                        strBuilder = "000" + strBuilder;
                    }
                    else if (strBuilder.Trim().Length == 4)
                    {
                        strBuilder = "00" + strBuilder;
                    }
                    else if (strBuilder.Trim().Length == 5)
                    {
                        strBuilder = "0" + strBuilder;
                    }

                    if (sign == "-")
                    {
                        strBuilder = "-" + strBuilder;
                    }
                    else
                    {
                        strBuilder = "+" + strBuilder;
                    }
                }
                else
                {
                    strBuilder = "       "; //7 spaces if score not numeric
                }
                strPacket = strPacket + strBuilder;
                strPacket = strPacket + "^";  //add field separator between score and name color - ^
                /* * * * * * * * * * * * * * * * * * * * * * * * * * * */
                //...Name Color (10 bytes)
                strBuilder = "";
                // Fixed name colour, padded with "~" to 10 characters.
                strBuilder = "16777215"; //This is color numeric equivalent to 16777215= FFFFFF 
                if (strBuilder.Trim().Length < 10)
                {
                    intCounter = strBuilder.Trim().Length + 1;
                    for (; !(intCounter > 10); intCounter++)
                    {
                        strBuilder = strBuilder + "~";
                    }
                }
                else
                {
                    strBuilder = strBuilder.Trim().Substring(0, 10);  //limit to 10 chars
                }
                strPacket = strPacket + strBuilder;
                strPacket = strPacket + "^";

                //...Points Color (10 bytes)
                strBuilder = "";
                // Fixed points colour, padded from "0" to "0~~~~~~~~~".
                strBuilder = "0"; //This is color numeric equivalent to 0= 000000
                if (strBuilder.Trim().Length < 10)
                {
                    intCounter = strBuilder.Trim().Length + 1;
                    for (; !(intCounter > 10); intCounter++)
                    {
                        strBuilder = strBuilder + "~";
                    }
                }
                else
                {
                    strBuilder = strBuilder.Trim().Substring(0, 10);  //limit to 10 chars
                }
                strPacket = strPacket + strBuilder;
                strPacket = strPacket + "^";
                /* * * * * * * * * * * * * * * * * * * * * * * * * * * */
                //...Secondary Font Name (50 bytes)
                strBuilder = "";
                // Fixed font name, padded with "~" to the 50-character field.
                strBuilder = "Comic Sans MS";
                if (strBuilder.Trim().Length < 50)
                {
                    intCounter = strBuilder.Trim().Length + 1;
                    for (; !(intCounter > 50); intCounter++)
                    {
                        strBuilder = strBuilder + "~";
                    }
                }
                else
                {
                    strBuilder = strBuilder.Trim().Substring(0, 50);  //limit to 50 chars
                }
                strPacket = strPacket + strBuilder;
                strPacket = strPacket + "^";
                /* * * * * * * * * * * * * * * * * * * * * * * * * * * */
                //...Opacity Level (3 bytes)
                strBuilder = "";
                // Fixed opacity of 100, already three digits, so none of the padding branches
                // change it.
                strBuilder = "100";
                if (strBuilder.Trim().Length == 0)
                {
                    strBuilder = "000";
                }
                else if (strBuilder.Trim().Length == 1)
                {
                    strBuilder = "00" + strBuilder;
                }
                else if (strBuilder.Trim().Length == 2)
                {
                    strBuilder = "0" + strBuilder;
                }
                strPacket = strPacket + strBuilder;
                strPacket = strPacket + "^";
                /* * * * * * * * * * * * * * * * * * * * * * * * * * * */
                //...Point Description Below flag
                strPacket = strPacket + "T^";
                //..."advance to next" flag (T=True, F=False)
                strPacket = strPacket + "F^";
                //...Length of "advance" text
                strPacket = strPacket + "999^";
                //...Show Correct Answers (T or F)
                if (C2Cstruct.gblnCorrect)
                {
                    strPacket = strPacket + "T";
                }
                else
                {
                    strPacket = strPacket + "F";
                }
                strPacket = strPacket + "^";

                //...Show Incorrect Answers (T or F)
                if (C2Cstruct.gblnIncorrect)
                {
                    strPacket = strPacket + "T";
                }
                else
                {
                    strPacket = strPacket + "F";
                }
                strPacket = strPacket + "^";
                //...Show Letter Text (T or F)
                strPacket = strPacket + "F";
                strPacket = strPacket + "^";
                /* * * * * * * * * * * * * * * * * * * * * * * * * * * */
                //...Flip-Flop Toggle
                if (flipFlopRpr3) strPacket = strPacket + "T"; else strPacket = strPacket + "F";

                //If false, error
                if (!(strPacket.Length == 114))
                {
                    MessageBox.Show("Message Length Incorrect: " + strPacket.Length);
                }
                else
                {
                    // The serial port takes priority, and write errors are only logged. The
                    // wireless transmitter is used only when the port is not open and TSSupport is
                    // on.
                    if (comPort != null && comPort.IsOpen)
                    {
                        try
                        {
                            comPort.Write(strPacket);
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.Message);
                        }
                    }
                    else
                        if (Options.TSSupport)
                            Wireless.Transceiver.TransmitMessage(strPacket);
                }

                C2Cstruct.gblnCorrect = false;
                C2Cstruct.gblnIncorrect = false;
                Thread.Sleep(100);
            }
        }


        //alert the display of the standby / resume state
        private void AlertRPR3(string alert)
        {
            string strPacket = "";
            if (alert.Equals("RESUME", StringComparison.CurrentCultureIgnoreCase))
                strPacket = "01^PLAYER 1~~^+000000^16777215~~^0~~~~~~~~~^RESUME~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~^100^T^F^999^F^F^F^F";
            else strPacket = "01^PLAYER 1~~^+000000^16777215~~^0~~~~~~~~~^STANDBY~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~^100^T^F^999^F^F^F^F";
            if (comPort != null && comPort.IsOpen)
            {
                try
                {
                    comPort.Write(strPacket);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sends a lock notice whose sign selects the action. Positive locks player n, negative
        /// unlocks player |n|, and zero sends LOCKALL or UNLOCKALL depending on whether
        /// lockedPlayersList is empty at that moment. The player field is two digits, so -7 gives
        /// "07" and 0 gives "00".
        /// </summary>
        private void AlertLockRPR3(int alert)
        {
            string strPacket = "";
            string player = Math.Abs(alert).ToString();
            string rpr3Msg = "";
            if (player.Length < 2) player = "0" + player;
            if (alert > 0) rpr3Msg = "LOCK~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            else if (alert < 0) rpr3Msg = "UNLOCK~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            else if (alert == 0 && lockedPlayersList.Count == 0) rpr3Msg = "UNLOCKALL~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            else if (alert == 0 && lockedPlayersList.Count > 0) rpr3Msg = "LOCKALL~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            // The message takes the place of the font-name field in the same packet layout used by
            // SendC2CInfo.
            strPacket = player + "^PLAYER 1~~^+000000^16777215~~^0~~~~~~~~~^" + rpr3Msg + "^100^T^F^999^F^F^F^F";
            if (comPort != null && comPort.IsOpen)
            {
                try
                {
                    comPort.Write(strPacket);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Returns the processes on the given machine whose names match the regex filter.
        /// Non-matching Process objects are disposed here, and the caller owns the ones returned.
        /// </summary>
        public Process[] GetProcessesByName(string machine, string filter, RegexOptions options)
        {
            List<Process> ps = new List<Process>();
            Process[] processes1 = Process.GetProcesses(machine);
            Regex r = new Regex(filter, options);
            foreach (Process process1 in processes1)
            {
                if (r.IsMatch(process1.ProcessName))
                {
                    ps.Add(process1);
                }
                else process1.Dispose();
            }

            return ps.ToArray();
        }
    }
}
