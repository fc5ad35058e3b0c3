/*
 * Runs the main board's game flow and its on-screen events. Starting a game builds per-player data
 * and score controls and sets the paging buttons. A player click lights the remote LEDs, plays
 * that player's sound and docks the response form in pnlMdi. Result events go through
 * PlayFlashAnimation, which either runs the two flash players or, with animations off, plays a
 * default file and shows a static notifier. Most views clear pnlMdi before docking their form, and
 * copy themselves to a second form on the secondary display when GlobalValues.SecondaryAttached is
 * set. Settings are read from XML files under GlobalValues.ConfigPath into Options and the routing
 * and custom-sound tables.
 */
#pragma warning disable 1591

namespace ScoreMaster
{
    #region Using Directives


    using ValteTo;


    using global::ScoreMaster.Classes;
    using global::ScoreMaster.Forms;

    using Gma.UserActivityMonitor;

    using gLabel;

    using SimplePlayer;

    using Wireless;

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Security.Permissions;
    using System.Threading;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    #endregion

    #region FrmMainBoard

    public partial class frmMainBoard : frmParent
    {
        #region Methods

        /// <summary>
        /// Works out totalPages from the player count in steps of ten and shows the paging buttons
        /// only when there is more than one page. For example, 12 players fall into the "&lt;= 20"
        /// branch, so totalPages is 2 and both buttons become visible. A count above 50 matches no
        /// branch and leaves totalPages at its previous value.
        /// </summary>
        private void FormulatePages(int val)
        {
            // show to next and previous buttons
            if (currentPageNo <= 1)
            {
                // Clamps the page number so paging never starts below the first page. A zero or
                // negative value becomes 1.
                currentPageNo = 1;
            }

            if (val <= 10)
            {
                totalPages = 1;
            }
            else if (val <= 20)
            {
                totalPages = 2;
            }
            else if (val <= 30)
            {
                totalPages = 3;
            }
            else if (val <= 40)
            {
                totalPages = 4;
            }
            else if (val <= 50)
            {
                totalPages = 5;
            }

            // Next and Previous are shown or hidden together. There is no case where only one of
            // them is visible.
            if (totalPages > 1)
            {
                btnNext.Visible = true;
                btnPrevious.Visible = true;
            }
            else
            {
                btnNext.Visible = false;
                btnPrevious.Visible = false;
            }
        }

        /// <summary>
        /// Plays the feedback for a game event. With animations on, it configures the two flash
        /// player forms. frm is shown top-most on the secondary display, and frm2 is docked inside
        /// pnlMdi. With animations off, it plays a default file and may show a static picture
        /// instead. Exceptions in the animated path are swallowed, so a failed load just ends the
        /// method.
        /// </summary>
        private void PlayFlashAnimation(FlashVideos opt)
        {
            if (!Options.TurnOffAnimations)
            {
                try
                {
                    // FlashRunning is read by btnStart_Click, which closes both flash players and
                    // stops audio if it is still set when a new game starts.
                    GlobalValues.FlashRunning = true;
                    GlobalValues.FlashUrgentClose = false;

                    var frm = frmFlashPlayer.GetInstance();
                    var frm2 = frmFlashPlayer2.GetInstance();

                    string playIt = "";
                    string playIt2 = "";
                    switch (opt)
                    {
                        case FlashVideos.CORRECT:
                            {
                                // In exclusive-video mode the players get raw bytes through
                                // BytesArray, and playIt and playIt2 stay empty. Otherwise they
                                // get the no-sound flash file names. In both branches the sound is
                                // started separately through PlayFlashSoundFile.
                                if (Options.ExclusiveVideo)
                                {
                                    PlayFlashSoundFile(GlobalValues.XcorrectSound);
                                    frm.BytesArray = GlobalValues.ScoreMasterRSilenceBytes;
                                    frm2.BytesArray = GlobalValues.ScoreMasterRSilenceBytes;
                                    frm.FileLength = FlashLength.XCorrect;
                                    frm2.FileLength = FlashLength.XCorrect;
                                }
                                else
                                {
                                    PlayFlashSoundFile(GlobalValues.CorrectSound);
                                    playIt = GlobalValues.CorrectNoSoundFlash;
                                    playIt2 = GlobalValues.CorrectNoSoundFlash;
                                    frm.FileLength = FlashLength.Correct;
                                    frm2.FileLength = FlashLength.Correct;
                                }
                            }

                            break;
                        case FlashVideos.INCORRECT:
                            {
                                if (Options.ExclusiveVideo)
                                {
                                    PlayFlashSoundFile(GlobalValues.XinCorrectSound);
                                    frm.BytesArray = GlobalValues.ScoreMasterWSilenceBytes;
                                    frm2.BytesArray = GlobalValues.ScoreMasterWSilenceBytes;
                                    frm.FileLength = FlashLength.Incorrect;
                                    frm2.FileLength = FlashLength.Incorrect;
                                }
                                else
                                {
                                    PlayFlashSoundFile(GlobalValues.InCorrectSound);
                                    playIt = GlobalValues.InCorrectNoSoundFlash;
                                    playIt2 = playIt;
                                    frm.FileLength = FlashLength.Incorrect;
                                    frm2.FileLength = FlashLength.Incorrect;
                                }
                            }

                            break;
                        case FlashVideos.WINNER:
                            {
                                // For winner, tie and times-up there is no separate sound call.
                                // The pnlMdi player (frm2) gets the flash version with sound, and
                                // the secondary player (frm) gets the silent one, so the audio is
                                // heard only once.
                                playIt = GlobalValues.WinnerNoSoundFlash;
                                playIt2 = GlobalValues.WinnerSoundFlash;
                                frm.FileLength = FlashLength.Winner;
                                frm2.FileLength = FlashLength.Winner;
                                // Both players receive WinnerName so each screen can display it.
                                // It is set only for the winner event.
                                frm.WinnerName = WinnerName;
                                frm2.WinnerName = WinnerName;
                            }

                            break;
                        case FlashVideos.TIE:
                            {
                                playIt = GlobalValues.AllWayTieNoSoundFlash;
                                playIt2 = GlobalValues.AllWayTieSoundFlash;
                                frm.FileLength = FlashLength.Tie;
                                frm2.FileLength = FlashLength.Tie;
                            }

                            break;
                        case FlashVideos.TIMESUP:
                            {
                                playIt = GlobalValues.TimesUpNoSoundFlash;
                                playIt2 = GlobalValues.TimesUpSoundFlash;
                                frm.FileLength = FlashLength.TimesUp;
                                frm2.FileLength = FlashLength.TimesUp;
                            }

                            break;
                    }

                    // The secondary player is a singleton from GetInstance. It is closed when no
                    // secondary display is attached, so it does not stay on screen.
                    if (GlobalValues.SecondaryAttached)
                    {
                        frm.IsSecondary = true;
                        frm.FlashFile = playIt;
                        frm.TopMost = true;
                        frm.Show();
                        frm.Focus();
                        frm.BringToFront();
                    }
                    else
                    {
                        frm.Close();
                    }

                    frm2.FlashFile = playIt2;

                    // frm2 becomes a child control rather than a top-level window, so it can be
                    // hosted in pnlMdi. It is sized to the panel and starts fully transparent.
                    // Clearing pnlMdi first removes whatever view was docked there before.
                    frm2.TopLevel = false;
                    frm2.Size = pnlMdi.Size;
                    frm2.Opacity = 0;
                    btnEndGame.Focus();
                    pnlMdi.Controls.Clear();
                    pnlMdi.Controls.Add(frm2);
                    frm2.Dock = DockStyle.Fill;
                    frm2.Show();
                    btnEndGame.Focus();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Chooses a static picture and a file key for the non-animated path. TIMESUP sets
                // no key, so "0" is passed on. The key is resolved by GetDefualtFileToPlay before
                // PlayFile is called, and the picture is shown only when graphics are not turned
                // off.
                var fileToPlay = "0";
                var picToShow = StaticPics.Correct;
                switch (opt)
                {
                    case FlashVideos.CORRECT:
                        picToShow = StaticPics.Correct;
                        fileToPlay = "51";
                        break;
                    case FlashVideos.INCORRECT:
                        picToShow = StaticPics.Incorrect;
                        fileToPlay = "52";
                        break;
                    case FlashVideos.WINNER:
                        picToShow = StaticPics.Winner;
                        fileToPlay = "-1";
                        break;
                    case FlashVideos.TIE:
                        picToShow = StaticPics.Tie;
                        fileToPlay = "-1";
                        break;
                    case FlashVideos.TIMESUP:
                        picToShow = StaticPics.TimesUp;
                        break;
                }

                this.PlayFile(this.GetDefualtFileToPlay(fileToPlay));

                if (!Options.TurnOffGraphics) ShowStaticEventNotification(picToShow);
            }
        }

        /// <summary>
        /// Shows a static picture for an event on both screens. Note that here frm is the one
        /// docked in pnlMdi and frm2 is the secondary window, which is the reverse of
        /// PlayFlashAnimation. Both forms are new each call, and the current WinnerName is copied
        /// to each.
        /// </summary>
        private void ShowStaticEventNotification(StaticPics val)
        {
            var frm = new frmEventNotifier();
            var frm2 = new frmEventNotifier();
            frm.Picture = val;
            frm2.Picture = val;

            if (GlobalValues.SecondaryAttached)
            {
                frm2.IsSecondary = true;
                frm2.WinnerName = this.WinnerName;
                frm2.TopMost = true;
                frm2.Show();
                frm2.Focus();
                frm2.BringToFront();
            }
            else
            {
                // Without a secondary display the extra form is closed right away, so only the
                // pnlMdi copy is shown.
                frm2.Close();
            }

            frm.TopLevel = false;
            frm.Size = pnlMdi.Size;
            frm.WinnerName = this.WinnerName;
            frm.Opacity = 0;

            pnlMdi.Controls.Clear();
            pnlMdi.Controls.Add(frm);
            frm.Dock = DockStyle.Fill;
            frm.Show();
            frm.Focus();
        }

        /// <summary>
        /// Shows the stand-by picture on both screens and sends "STANDBY" to the receiver through
        /// AlertRPR3. The forms are kept in primStandBy and secStandBy so CloseStandByNotification
        /// can close them later. Focus ends on txtPlayerId, so typed player ids keep arriving while
        /// stand-by is shown.
        /// </summary>
        private void ShowStandByNotification()
        {
            var frm = new frmEventNotifier();
            var frm2 = new frmEventNotifier();
            frm.Picture = StaticPics.StandBy;
            frm2.Picture = StaticPics.StandBy;
            this.primStandBy = frm;
            this.secStandBy = frm2;

            // alerting receiver --tells the receiver to show stand-by flash-movie
            this.AlertRPR3("STANDBY");

            if (GlobalValues.SecondaryAttached)
            {
                frm2.IsSecondary = true;
                frm2.TopMost = true;
                frm2.Show();
                frm2.Focus();
                frm2.BringToFront();
            }
            else
            {
                frm2.Close();
                // secStandBy is cleared when there is no secondary display, so the close path
                // skips it.
                this.secStandBy = null;
            }


            frm.TopLevel = false;
            frm.Size = pnlMdi.Size;
            frm.Opacity = 0;

            pnlMdi.Controls.Clear();
            pnlMdi.Controls.Add(frm);
            frm.Dock = DockStyle.Fill;
            frm.Show();
            frm.Focus();

            this.txtPlayerId.Focus();
        }

        /// <summary>
        /// Closes both stand-by forms, each in its own try, so a failure on one still lets the
        /// other close. After that it always sends "RESUME" to the receiver. The fields are not
        /// reset to null afterwards.
        /// </summary>
        private void CloseStandByNotification()
        {
            try
            {
                if (this.primStandBy != null) this.primStandBy.Close();
            }
            catch (Exception)
            {
            }

            try
            {
                if (this.secStandBy != null) this.secStandBy.Close();
            }
            catch (Exception)
            {
            }

            // alerting receiver --tells the receiver to play any previous state video
            this.AlertRPR3("RESUME");
        }

        /// <summary>
        /// Loads StartupValues.xml from GlobalValues.ConfigPath into startupValues. It returns true
        /// on success.
        /// </summary>
        private bool DeserializeObjects()
        {
            var result = true;
            try
            {
                var xmls = new XmlSerializer(typeof(StartupValues));
                // Any read or parse failure returns false and leaves startupValues as it was.
                using (TextReader reader = new StreamReader(GlobalValues.ConfigPath + "\\StartupValues.xml"))
                {
                    startupValues = (StartupValues)xmls.Deserialize(reader);
                    reader.Close();
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        private bool SerializeObjects()
        { /* SerializeObject for StartupValues.xml file involving Startup-Settings*/
            // Returns false if creating or writing the file throws, for example when the config
            // folder is missing. Otherwise it returns true.
            var result = true;
            try
            {
                var xsr = new XmlSerializer(typeof(StartupValues));
                // This overwrites StartupValues.xml with the current startupValues object.
                using (TextWriter wr = new StreamWriter(GlobalValues.ConfigPath + "\\StartupValues.xml"))
                {
                    xsr.Serialize(wr, startupValues);
                    wr.Close();
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Rebuilds htRoutingTable and copies the AppOptions.xml settings into the static Options
        /// fields. If the file can't be read or parsed, a default AppOptions supplies every option
        /// value and the routing table stays empty. Rows are keyed by RowId, so a duplicate RowId
        /// makes Add throw outside the try.
        /// </summary>
        private void PopulateOptionsTable()
        {
            /* Populate table from AppOptions.xml file */
            List<RouteData> xmlRoutingTable = null;

            // The table is cleared before reading, so a failed read leaves it empty rather than
            // holding old routes.
            htRoutingTable.Clear();

            AppOptions app = null;
            try
            {
                var xmls = new XmlSerializer(typeof(AppOptions));
                using (TextReader reader = new StreamReader(GlobalValues.ConfigPath + "\\AppOptions.xml"))
                {
                    app = (AppOptions)xmls.Deserialize(reader);
                    reader.Close();
                }

                xmlRoutingTable = app.Routes;
            }
            catch (Exception)
            {
                app = new AppOptions();
            }

            if (xmlRoutingTable != null && xmlRoutingTable.Count > 0)
            {
                foreach (var item in xmlRoutingTable)
                {
                    htRoutingTable.Add(item.RowId, item);
                }
            }

            Options.BuzzOnPlayingMedia = app.BuzzOnPlayingMedia;
            Options.DefaultTimeForMedia = app.DefaultTimeForMedia;
            Options.EnableBuzzer = app.EnableBuzzer;
            Options.EnableSystemControl = app.EnableSystemControl;
            Options.ExclusiveVideo = app.ExclusiveVideo;
            Options.HostRemoteBottom = app.HostRemoteBottom;
            Options.HostRemoteLeftDown = app.HostRemoteLeftDown;
            Options.HostRemoteLeftUp = app.HostRemoteLeftUp;
            Options.HostRemoteRightDown = app.HostRemoteRightDown;
            Options.HostRemoteRightUp = app.HostRemoteRightUp;
            Options.MediaHotKeyPreference = app.MediaHotKeyPreference;
            Options.ComPort = app.ComPort;
            Options.CustomStandbyImage = app.CustomStandbyImage;
            Options.BlockWithStandbyImage = app.BlockWithStandbyImage;
            Options.HostRingAs30 = app.HostRingAs30;

            // The form-colour map is emptied if it exists, and created only when the first
            // ColorValues entry arrives. So with no colour entries and no earlier map, HTFrmColor
            // stays null.
            if (Options.HTFrmColor != null) Options.HTFrmColor.Clear();

            foreach (var frm in app.ColorValues)
            {
                if (Options.HTFrmColor == null)
                {
                    Options.HTFrmColor = new Dictionary<int, FormColor>();
                }

                Options.HTFrmColor.Add(frm.FormId, frm);
            }
        }

        /// <summary>
        /// Rebuilds htCustomSound from SoundData.xml, mapping RowId as a string to a media path.
        /// Entries with an empty path are skipped. Because the clear comes after the try, a missing
        /// or unreadable file leaves the table empty.
        /// </summary>
        private void PopulateCustomSounds()
        {
            /* Populate table from SoundData.xml file */
            List<SoundData> xmlCustomSoundTable = null;

            try
            {
                var xmls = new XmlSerializer(typeof(List<SoundData>));
                using (TextReader reader = new StreamReader(GlobalValues.ConfigPath + "\\SoundData.xml"))
                {
                    xmlCustomSoundTable = (List<SoundData>)xmls.Deserialize(reader);
                    reader.Close();
                }
            }
            catch (Exception)
            {
            }

            htCustomSound.Clear();

            if (xmlCustomSoundTable != null && xmlCustomSoundTable.Count > 0)
            {
                foreach (var item in xmlCustomSoundTable)
                {
                    if (!string.IsNullOrEmpty(item.Path)) htCustomSound.Add(item.RowId.ToString(), item.Path);
                }
            }
        }

        /// <summary>
        /// Looks up a custom media path by player id and plays it if the file exists. An image is
        /// shown in a previewer, both on the secondary display and docked in pnlMdi. Any other file
        /// plays as video, but only when pid parses to a number from 53 to 79 inclusive; other ids
        /// play nothing. Exceptions are only written to Debug output.
        /// </summary>
        public void PlayCustomMedia(string pid)
        {
            try
            {
                var mediaFile = "";
                var key = 0;

                if (htCustomSound.ContainsKey(pid)) mediaFile = htCustomSound[pid];

                if (!string.IsNullOrEmpty(mediaFile) && File.Exists(mediaFile))
                {
                    // The extension is lower-cased before it is compared with imageExtensions, so ".JPG"
                    // and ".jpg" match alike.
                    if (imageExtensions.Contains(Path.GetExtension(mediaFile.ToLower())))
                    {
                        // The secondary previewer is a separate maximised, borderless, top-most
                        // window. The pnlMdi copy that follows is always created. Both use
                        // AutoClose.
                        frmImagePreviewer f2;
                        if (GlobalValues.SecondaryAttached)
                        {// show SecondaryForm
                            f2 = new frmImagePreviewer();
                            f2.SetImage(mediaFile);
                            f2.FormBorderStyle = FormBorderStyle.None;
                            f2.WindowState = FormWindowState.Maximized;
                            f2.SetMeToSecondaryDisplay();
                            f2.AutoClose = true;
                            f2.TopMost = true;
                            f2.Show();
                            f2.BringToFront();
                        }

                        // show PrimaryForm
                        f2 = new frmImagePreviewer();
                        f2.SetImage(mediaFile);
                        f2.FormBorderStyle = FormBorderStyle.None;
                        f2.WindowState = FormWindowState.Maximized;
                        f2.AutoClose = true;

                        // Unlike the other views, this adds the previewer to pnlMdi without
                        // clearing the panel, so it sits alongside the controls already there. Its
                        // FormClosed handler returns focus to the response form's player box.
                        f2.Dock = DockStyle.Fill;
                        f2.TopLevel = false;
                        pnlMdi.Controls.Add(f2);
                        f2.FormClosed += new FormClosedEventHandler(frmImagePreviewer_FormClosed);
                        f2.Show();
                    }
                    else if (int.TryParse(pid, out key))
                    {
                        if (key >= 53 && key <= 79)
                        {
                            this.PlayVideos(mediaFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// When an image preview closes, focus goes back to txtPlayerNo on the response-result
        /// singleton, so keyboard entry resumes there.
        /// </summary>
        private void frmImagePreviewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmResponseResult.GetInstance().txtPlayerNo.Focus();
        }

        /// <summary>
        /// Maps a device id to the RingAs value of its route row, converted to int. For example, if
        /// row 3 has RingAs 7, then GetRoutedValue(3) returns 7. An id with no route comes back
        /// unchanged.
        /// </summary>
        private int GetRoutedValue(int devId)
        {
            if (htRoutingTable.ContainsKey(devId))
                return Convert.ToInt32(htRoutingTable[devId].RingAs);
            return devId;
        }

        /// <summary>
        /// Handles a click on a player's score control. Locked players only get focus returned to
        /// the id box. Otherwise the handler lights that player's LED, plays the player's default
        /// sound and, with system control on, sends the player info. It then docks the response
        /// form for that player and plays any custom media for the id.
        /// </summary>
        private void scoreChanger_PlayerEventClick(object sender, PlayerEvent e)
        {
            // checking for locked
            if (chkbLock.Checked && lockedPlayersList.Contains(e.CurrentControl.PlayerId))
            {
                if (txtPlayerId.Enabled)
                {
                    txtPlayerId.Focus();
                }
            }
            else
            {
                // blinking led
                Transceiver.SetLED(LEDState.ALL, (byte)RemoteID.Remote1);
                // All LEDs on Remote1 are set first, then this player's LED. The 100 ms sleep
                // blocks the UI thread briefly before the sound starts.
                Transceiver.SetLED(LEDState.ONE, int.Parse(e.CurrentControl.PlayerId), (byte)RemoteID.Remote1);
                Thread.Sleep(100);

                // play sound ie--voice recording
                var fileToPlay = this.GetDefualtFileToPlay(e.CurrentControl.PlayerId);

                if (!string.IsNullOrEmpty(fileToPlay))
                {
                    try
                    {
                        this.PlayFile(fileToPlay);
                    }
                    catch (Exception)
                    {
                    }
                }


                this.currentPlayer = e.CurrentControl;

                // Player info is sent only for ids from 1 to comPlayerLimit. flipFlopRpr3 is true
                // only for the length of the CallSendC2CInfo call.
                if (Options.EnableSystemControl && Convert.ToInt32(e.CurrentControl.PlayerId) >= 1 && Convert.ToInt32(e.CurrentControl.PlayerId) <= comPlayerLimit)
                {
                    this.flipFlopRpr3 = true;
                    this.CallSendC2CInfo(Convert.ToInt32(e.CurrentControl.PlayerId));
                    this.flipFlopRpr3 = false;
                }

                btnEndGame.Focus();

                // show popup result
                var f2 = frmResponseResult.GetInstance();
                f2.TimeLeft = cmbResponseTime.SelectedItem.ToString();
                // The response form is a singleton, so removing the handler before adding it keeps
                // FormClosing from firing once per earlier click.
                f2.FormClosing -= new FormClosingEventHandler(frmResponseResult_FormClosing);
                f2.FormClosing += new FormClosingEventHandler(frmResponseResult_FormClosing);
                f2.TopLevel = false;
                f2.PlayerNo = currentPlayer.PlayerId;
                // playerNames must already hold an entry for this player id. PopulatePlayerNames
                // fills it when a game starts.
                f2.PlayerName = this.playerNames[currentPlayer.PlayerId];
                Options.ActivePlayerId = Convert.ToInt32(currentPlayer.PlayerId);
                pnlMdi.Controls.Clear();
                pnlMdi.Controls.Add(f2);
                f2.Dock = DockStyle.Fill;
                f2.Show();
                f2.txtPlayerNo.Focus();

                // playing custom audio
                this.PlayCustomMedia(e.CurrentControl.PlayerId);
            }
        }

        /// <summary>
        /// Starts a new game from the combo boxes. It does nothing if a reaction-time round is
        /// active. It stops any running flash playback, and it needs contestant, game length and
        /// response time selected before building anything. A game needs at least two players; with
        /// fewer, only the focus, the timer check and FieldVisible below still run.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            btnEndGame.Focus();

            if (ReactionTime.ReactionTimeStatus && ReactionTime.CurrentStatus)
            {
                return;
            }

            ReactionTime.ReactionTimeStatus = false;
            ReactionTime.CurrentStatus = false;

            this.txtPlayerId.Enabled = true;
            // pbxLock_Click is called directly with this handler's sender and args.
            pbxLock_Click(sender, e);
            if (GlobalValues.FlashRunning)
            {
                frmFlashPlayer.GetInstance().Close();
                frmFlashPlayer2.GetInstance().Close();
                this.mp3Player.Stop();
                this.player.StopPlayer();
                GlobalValues.FlashRunning = false;
            }

            if (cmbContestant.SelectedIndex != -1 && cmbGameLength.SelectedIndex != -1 &&
                cmbResponseTime.SelectedIndex != -1)
            {
                var myPlayers = Convert.ToInt32(cmbContestant.SelectedItem.ToString());

                this.AddUpHooks();

                // With ten or fewer players the id box and its tip are hidden, and the global key
                // hooks added just above stay in place. With more players the hooks are removed
                // again and the id box is shown for typed ids.
                if (myPlayers <= 10)
                {
                    txtPlayerId.Visible = false;
                    lblTollTip.Visible = false;
                }
                else
                {
                    // just fixing, not necessarily needed, but doesn't hurt
                    this.RemoveHooks();
                    txtPlayerId.Visible = true;
                    lblTollTip.Visible = true;
                }

                if (myPlayers >= 2)
                {
                    // A winning score that is not a number becomes 0.
                    if (!int.TryParse(cmbWinningScore.SelectedItem.ToString(), out this.firstWinnerScore))
                        this.firstWinnerScore = 0;
                    this.winnerQueue.Clear();

                    Options.GameStarted = true;

                    // Hide game result window
                    frmGameResult.GetInstance().Close();

                    this.fentetorTPanelScoreBoard.SendToBack();

                    this.totalPlayers = myPlayers;

                    // hide Start button
                    btnStart.Visible = false;
                    // Index 0 of cmbGameLength means an untimed game. Otherwise the selection is
                    // in minutes and is stored as seconds, so "5" gives totalGameLength 300, and
                    // the Pause button is shown. timerGameLength is started near the end of the
                    // method under the same check.
                    if (cmbGameLength.SelectedIndex > 0)
                    {
                        this.totalGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString()) * 60;
                        this.oldGameLength = Convert.ToInt32(cmbGameLength.SelectedItem.ToString());
                        timePassed = 1;
                        btnPause.Text = "Pause";
                        btnPause.Visible = true;
                    }
                    else
                    {
                        btnPause.Visible = false;
                    }

                    this.FormulatePages(myPlayers);

                    // Player data, the highest-score list and the score controls are cleared and
                    // rebuilt with ids 1 to n. For 12 players that gives keys 1 to 12 in htPlayers
                    // and htScorer, with every score at "0".
                    this.htPlayers.Clear();
                    this.highestPlayer.Clear();
                    this.htScorer.Clear();

                    // create players information
                    for (int a = 1; a <= myPlayers; a++)
                    {
                        var pdata = new PlayerData();
                        pdata.PlayerId = a.ToString();
                        pdata.Score = "0";
                        this.htPlayers.Add(a, pdata); // adding playerdata info
                        this.highestPlayer.Add(pdata);

                        this.htScorer.Add(a, this.GetNewScoreControl(a.ToString()));
                    }

                    // Score controls are placed for currentPageNo, which FormulatePages has
                    // already clamped to at least 1.
                    this.AdjustingScoreChangerLocation(this.currentPageNo);

                    var f = frmScoreBoard.GetInstance();
                    f.TotalCards = myPlayers;
                    this.PopulatePlayerNames();
                    this.ResetGlobalRPR3();
                    // The clock text starts at the selected minutes with ":00", for example
                    // "5:00", and is copied to the scoreboard. For an untimed game both are blank.
                    if (cmbGameLength.SelectedIndex > 0)
                    {
                        txtTimeCount.Text = cmbGameLength.SelectedItem + ":00";
                        f.GameTimeLeft = txtTimeCount.Text;
                    }
                    else
                    {
                        txtTimeCount.Text = "";
                        f.GameTimeLeft = "";
                    }

                    if (GlobalValues.SecondaryAttached)
                    {
                        f.Show();
                        f.HideTimer(Options.HideTimer);
                    }
                }
            }

            this.txtPlayerId.Focus();


            if (cmbGameLength.SelectedIndex > 0)
            {
                timerGameLength.Start();
            }

            frmScoreBoard.GetInstance().FieldVisible = true;
        }

        /// <summary>
        /// Unhooks both global key handlers. Each removal is retried once if it throws. If the
        /// retry also fails, keyDownStillExist or keyUpStillExist is set to true; both flags are
        /// reset to false at the start of every call.
        /// </summary>
        private void RemoveHooks()
        {
            keyUpStillExist = false;
            keyDownStillExist = false;

            try
            {
                Gma.UserActivityMonitor.HookManager.KeyDown -= new KeyEventHandler(HookManager_KeyDown);
            }
            catch (Exception)
            {
                try
                {
                    Gma.UserActivityMonitor.HookManager.KeyDown -= new KeyEventHandler(HookManager_KeyDown);
                }
                catch (Exception)
                {
                    keyDownStillExist = true;
                }
            }

            try
            {
                Gma.UserActivityMonitor.HookManager.KeyUp -= new KeyEventHandler(HookManager_KeyUp);
            }
            catch (Exception)
            {
                try
                {
                    Gma.UserActivityMonitor.HookManager.KeyUp -= new KeyEventHandler(HookManager_KeyUp);
                }
                catch (Exception)
                {
                    keyUpStillExist = true;
                }
            }
        }

        /// <summary>
        /// Removes the handlers before adding them, because adding a delegate that is already
        /// attached would make each key event run the handler twice. A handler whose removal still
        /// failed after a second RemoveHooks is not added again.
        /// </summary>
        private void AddUpHooks()
        {
            this.RemoveHooks();
            if (keyDownStillExist || keyUpStillExist)
                this.RemoveHooks();

            if (!keyDownStillExist) Gma.UserActivityMonitor.HookManager.KeyDown += new KeyEventHandler(HookManager_KeyDown);
            if (!keyUpStillExist) Gma.UserActivityMonitor.HookManager.KeyUp += new KeyEventHandler(HookManager_KeyUp);
        }

        /// <summary>
        /// Releasing either Shift or either Control key clears the matching modifier flag.
        /// </summary>
        private void HookManager_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.LShiftKey:
                case Keys.RShiftKey:
                    IsShiftDown = false;
                    break;
                case Keys.LControlKey:
                case Keys.RControlKey:
                    IsCtrlDown = false;
                    break;
            }
        }

        #endregion
    }

    #endregion
}
