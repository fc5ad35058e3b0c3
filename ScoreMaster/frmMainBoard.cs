/*
 * Runs the main quiz board as a single shared window, created once through GetInstance, which
 * keeps each player's data and on-screen score changer in two dictionaries keyed by the same
 * numeric player id. The constructor builds these collections, loads sounds, names, options and
 * startup values, records whether a second screen exists and prepares a sound timer; OnLoad then
 * writes any missing config files from embedded resources and reloads the matching tables.
 * Buzz-ins and commands arrive from a serial port and from the wireless transceiver on other
 * threads and are handed to the UI thread before they are processed. When the answer-result form
 * closes, frmResponseResult_FormClosing applies the question value to the current player's score
 * and updates the secondary board, the score changer and the serial link. It then handles winners
 * and lockouts and returns the board to waiting for the next player id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValteTo;
using System.IO.Ports;
using ScoreMaster.Forms;
using System.Diagnostics;
using System.Threading.Tasks;
using ScoreMaster.Classes;
using SimplePlayer;
using System.Management;
using Wireless;
using System.Xml;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
namespace ScoreMaster
{
    public partial class frmMainBoard : frmParent
    {
        #region Global Variables
        /// <summary>
        /// Keyed by numeric player id. PlayerData.Score is kept as a string, so every change
        /// converts it with Convert.ToInt32, applies the question value and stores it back as text.
        /// </summary>
        Dictionary<int, PlayerData> htPlayers; //holds the player info.
        /// <summary>
        /// Uses the same keys as htPlayers. AdjustingScoreChangerLocation takes controls from here
        /// to fill the grid, and the result handler writes new scores into the matching control.
        /// </summary>
        Dictionary<int, UCScoreChanger> htScorer; //holds the score changer for each player
        /// <summary>
        /// Its PlayerId string is the key used by frmResponseResult_FormClosing, so it must point
        /// at the answering player before the result form closes.
        /// </summary>
        UCScoreChanger currentPlayer = null; // holds the currently playing panel
        /// <summary>
        /// Page n shows player ids n*10-9 through n*10, so page 2 holds ids 11 to 20.
        /// </summary>
        int currentPageNo; // holds the current page no
        int totalPages = 0; // holds the total number of pages for scores.
        int totalGameLength;
        /// <summary>
        /// Standard window-close message value for the SendMessage import below.
        /// </summary>
        const int WM_CLOSE = 0x0010;  //The close constant
        const int BN_CLICKED = 245;
        const int GW_HWNDNEXT = 2;

        /// <summary>
        /// Points added or removed per answer. It is set from cbxScoreValue as index + 1, so the
        /// list's 1..100 entries map to 1..100 points.
        /// </summary>
        private int questionValue = 1;
        /// <summary>
        /// When true, a wrong answer (and a timeout set to count as incorrect) subtracts
        /// questionValue. It is switched by the YES/NO labels in txtYes_Click.
        /// </summary>
        private bool decductMarks = true;
        private int timePassed = 1;
        /// <summary>
        /// Backing field for GetInstance; the constructor is private, so this is the only instance
        /// the board creates.
        /// </summary>
        private static frmMainBoard frm = null;

        private StartupValues startupValues;
        private int totalPlayers = 0;
        private bool firstLaunch = true;
        private int oldGameLength = 0;

        private List<PlayerData> highestPlayer;
        private bool keyDownStillExist = false;
        private bool keyUpStillExist = false;
        private bool buzzerActive = true;

        Dictionary<string, string> htCustomSound;
        Dictionary<string, string> htDefaultSound;
        SimplePlayer.MainWindow player;
        SimplePlayer.MainWindow secondaryPlayer = null;

        //RPR3 Routing system. Routing data holds the remote id as the key and its RouteData (the player it buzzes in as) as the value
        Dictionary<int, ScoreMaster.Classes.RouteData> htRoutingTable;
        List<string> imageExtensions;

        /// <summary>
        /// Created lazily by InitComPort and reset to null whenever opening it fails, so code that
        /// writes to it checks for null and IsOpen first.
        /// </summary>
        private SerialPort comPort;
        /// <summary>
        /// Score threshold. When it is above zero and tie winners are off, reaching it during a
        /// correct answer ends the game at once.
        /// </summary>
        private int firstWinnerScore = 0;
        /// <summary>
        /// Player ids that reached firstWinnerScore, in the order they got there; each id is queued
        /// at most once because of the Contains check before Enqueue.
        /// </summary>
        private Queue<string> winnerQueue;
        private ScoreMaster.Classes.MP3Player mp3Player;
        /// <summary>
        /// Highest number accepted from the serial port as a player buzz-in; higher numbers are
        /// ignored.
        /// </summary>
        private int comPlayerLimit = 16;

        private Queue<PlayerResponseTime> responseTimes = new Queue<PlayerResponseTime>();
        private Dictionary<int, long> responseTrack = new Dictionary<int, long>();
        private bool quickAbortion = false;
        /// <summary>
        /// Ids, as strings, of players currently locked out. When its count equals totalPlayers,
        /// the result handler calls pbxLock_Click.
        /// </summary>
        private List<String> lockedPlayersList;

        private ScoreMaster.Classes.MicroLibrary.MicroTimer timerMilliSecond;
        private string WinnerName = "";
        private string Action = "MSSUMMARY";
        private frmResponseTimeSummary secondaryResponse = null;
        private bool flipFlopRpr3 = false;
        private Task TransceiverTask = null;

        private frmEventNotifier primStandBy = null;
        private frmEventNotifier secStandBy = null;
        private int OffCount = 1;
        /// <summary>
        /// Both flags start false; only IsShiftDown has an explicit initializer, and IsCtrlDown
        /// gets the bool default.
        /// </summary>
        private bool IsCtrlDown, IsShiftDown = false;
        private bool closeCall;
        private Dictionary<string, string> playerNames;
        bool blinkRight = false;
        private double AvgResponse = 0;
        #endregion /* from: Global Variables */

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlLogo;
        private gLabel.gLabel QMProductName;
        private System.Windows.Forms.TableLayoutPanel tblScorePanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel pnlMdi;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        internal gLabel.gLabel GLabelTB1;
        internal gLabel.gLabel glArrow;
        internal gLabel.gLabel txtNo;
        internal gLabel.gLabel txtYes;
        internal gLabel.gLabel gLabel2;
        private System.Windows.Forms.ComboBox cmbGameLength;
        internal gLabel.gLabel gLabel3;
        internal gLabel.gLabel gLabel4;
        private System.Windows.Forms.ComboBox cmbContestant;
        internal gLabel.gLabel gLabel5;
        private FentetorButton btnStart;
        private FentetorButton btnEndGame;
        private FentetorButton btnSounds;
        private System.Windows.Forms.ComboBox cmbResponseTime;
        internal gLabel.gLabel gLabel6;
        private FentetorButton btnPause;
        internal gLabel.gLabel txtTimeCount;
        private System.Windows.Forms.Timer timerGameLength;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private FentetorButton btnNext;
        private FentetorButton btnPrevious;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private NumericTextBox txtPlayerId;
        private System.Windows.Forms.Panel panel10;
        private FentetorTPanel fentetorTPanelScoreBoard;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToProjectorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetScoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playerNamesToolStripMenuItem;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.ComboBox cmbWinningScore;
        internal gLabel.gLabel gLabel8;
        internal gLabel.gLabel gLabel7;
        internal gLabel.gLabel lblTollTip;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerBlinkStartup;
        private System.Windows.Forms.ToolStripMenuItem enableTieWinnerToolStripMenuItem;
        private System.Windows.Forms.Panel panel12;
        internal gLabel.gLabel lblLockout;
        private System.Windows.Forms.CheckBox chkbLock;
        internal gLabel.gLabel lblBuzzerStatus;
        private System.Windows.Forms.ToolStripMenuItem responseModeToolStripMenuItem;
        private System.Windows.Forms.Timer timerExecuteCommand;
        private System.Windows.Forms.Timer TotalResponseModetimer;
        private System.Windows.Forms.PictureBox pbxLock;
        private System.Windows.Forms.ToolStripMenuItem turnOffAnimatoinsToolStripMenuItem;
        private System.Windows.Forms.Timer timerLightsOn;
        private System.Windows.Forms.Timer timerLightsOff;
        private System.Windows.Forms.ToolStripMenuItem hotKeysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCustomize;
        public System.Windows.Forms.ToolStripMenuItem blockScoreBoard;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.ToolStripMenuItem toolStripTimeUp;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tlpQuestionValue;
        private System.Windows.Forms.TableLayoutPanel tlpDFWA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Panel panel1;
        private gLabel.gLabel lblDemoFlash;
        internal System.Windows.Forms.Panel pnlDemoFlash;
        /// <summary>
        /// Filled with the integers 1 to 100 in the constructor; its selected index drives
        /// questionValue.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxScoreValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        internal gLabel.gLabel gLabel1;
        /// <summary>
        /// Its index is restored from and saved to Settings.onTimeOut in OnLoad, and that setting
        /// decides how a response timeout is scored.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxOnResponseTimeout;
        #endregion /* from: Controls */

        #region Native Methods
        [DllImport("user32", EntryPoint = "GetWindowTextLength")]
        private static extern int GetWindowTextLength(int hwnd);

        [DllImport("user32", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32", EntryPoint = "GetWindowText")]
        private static extern int GetWindowText(int hwnd, string lpString, int cch);

        [DllImport("user32", EntryPoint = "GetWindow")]
        private static extern int GetWindow(int hwnd, int wCmd);

        /// <summary>
        /// Passing zero as the class name makes FindWindow match on the window caption alone.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindowByCaption(int ZeroOnly, string lpWindowName);

        /// <summary>
        /// Declared with int handles and an IntPtr lParam, so handles returned by
        /// FindWindowByCaption need converting before they are passed here.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(int hWnd, int msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, string windowTitle);
        #endregion /* from: Native Methods */

        /// <summary>
        /// Suspends the body with emulating form load event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so Load handlers run before the settings and file
            // checks below.
            base.OnLoad(e);
            // The saved index is applied before the handler is attached, so restoring it does not
            // trigger an extra save.
            cbxOnResponseTimeout.SelectedIndex = ScoreMaster.Properties.Settings.Default.onTimeOut;
            // Every later change of the timeout choice is written to user settings at once.
            cbxOnResponseTimeout.SelectedIndexChanged += (S, E) => { ScoreMaster.Properties.Settings.Default.onTimeOut = cbxOnResponseTimeout.SelectedIndex; ScoreMaster.Properties.Settings.Default.Save(); };
            // Each config file is created from its embedded resource only when it is missing, so
            // files already on disk are never overwritten. The text is parsed before saving, so a
            // malformed resource throws here rather than being written. The board then reads the
            // new file, which it found missing when it was constructed.
            if (!Directory.Exists(GlobalValues.ConfigPath)) Directory.CreateDirectory(GlobalValues.ConfigPath);

            // After AppOptions.xml is recreated the options table is reloaded, and the secondary
            // board repaints its colours when a second screen was found in the constructor.
            if (!File.Exists(GlobalValues.ConfigPath + "\\AppOptions.xml"))
            {
                string xmlText = Properties.Resources.AppOptions;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlText);
                doc.Save(GlobalValues.ConfigPath + "\\AppOptions.xml");
                PopulateOptionsTable();
                if (GlobalValues.SecondaryAttached) frmScoreBoard.GetInstance().CustomizeColor();
            }

            // A recreated player-name file is read back into playerNames straight away, so
            // SynchPlayerName can find a name for each player.
            if (!File.Exists(GlobalValues.ConfigPath + "\\PlayerNameConfig.xml"))
            {
                string xmlText = Properties.Resources.PlayerNameConfig;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlText);
                doc.Save(GlobalValues.ConfigPath + "\\PlayerNameConfig.xml");
                PopulatePlayerNames();
            }

            // Custom sound paths are reloaded from the new file; the default sound table does not
            // depend on it.
            if (!File.Exists(GlobalValues.ConfigPath + "\\SoundData.xml"))
            {
                string xmlText = Properties.Resources.SoundData;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlText);
                doc.Save(GlobalValues.ConfigPath + "\\SoundData.xml");
                PopulateCustomSounds();
            }

            // Same order as the constructor: objects are deserialised before the startup values
            // are applied.
            if (!File.Exists(GlobalValues.ConfigPath + "\\StartupValues.xml"))
            {
                string xmlText = Properties.Resources.StartupValues;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlText);
                doc.Save(GlobalValues.ConfigPath + "\\StartupValues.xml");
                DeserializeObjects();
                LoadStartupValues();
            }

            // Unregistered copies start the demo splash timer on every load.
            if(!Program.Registered)
                Program.tmrDemoSplash.Start();
        }

        /// <summary>
        /// Initialise a new instance of main Score Board window.
        /// </summary>
        private frmMainBoard()
        {
            // Controls must exist before the score list is filled and before LoadForm and the
            // loaders touch them.
            this.InitializeComponent();
            // Entry i sits at index i-1, which cbxScoreValue_SelectedIndexChanged relies on when
            // it computes questionValue.
            for (int i = 1; i <= 100; i++)
                cbxScoreValue.Items.Add(i);
            // All collections are created here, before LoadForm fills them; the loaders assume
            // they are not null.
            htPlayers = new Dictionary<int, PlayerData>();
            htScorer = new Dictionary<int, UCScoreChanger>();
            highestPlayer = new List<PlayerData>();
            WindowState = FormWindowState.Maximized;
            htCustomSound = new Dictionary<string, string>();
            htDefaultSound = new Dictionary<string, string>();
            player = new SimplePlayer.MainWindow();
            lockedPlayersList = new List<string>();
            htRoutingTable = new Dictionary<int, RouteData>();
            // Lower-case extensions including the leading dot.
            imageExtensions = new List<string>();
            imageExtensions.Add(".jpg");
            imageExtensions.Add(".jpeg");
            imageExtensions.Add(".tif");
            imageExtensions.Add(".tiff");
            imageExtensions.Add(".gif");
            imageExtensions.Add(".bmp");
            imageExtensions.Add(".wmf");
            imageExtensions.Add(".png");
            winnerQueue = new Queue<string>();
            mp3Player = new ScoreMaster.Classes.MP3Player();
            // Order matters: LoadForm deserialises objects and fills the sound, name and option
            // tables before LoadStartupValues and the logo settings are applied.
            LoadForm();
            LoadStartupValues();
            PopulateLogoSettings();
            #region Screen count evaluation: v4.0.0.9
            /* to determine the secondary monitor is attached or not.
             * http://msdn.microsoft.com/en-us/library/system.windows.forms.screen(v=vs.110).aspx
             * http://msdn.microsoft.com/en-us/library/system.windows.forms.screen.allscreens(v=vs.110).aspx
             * http://stackoverflow.com/questions/3967371/how-to-get-display-resolution-in-c-sharp
             */

            if (System.Windows.Forms.Screen.AllScreens.Length > 1)
            {
                // Read later by OnLoad when it decides whether the secondary board must repaint
                // its colours.
                GlobalValues.SecondaryAttached = true;
            }
            else
            {
                GlobalValues.SecondaryAttached = false;
            }
            #endregion /* from: Screen count logic */

            #region /* Sound Clock Controll */

            // Built with 50 * 1000 and wired to timerMilliSecond_Tick; nothing in the constructor
            // starts it.
            this.timerMilliSecond = new ScoreMaster.Classes.MicroLibrary.MicroTimer(50 * 1000);
            this.timerMilliSecond.MicroTimerElapsed +=
                new ScoreMaster.Classes.MicroLibrary.MicroTimer.MicroTimerElapsedEventHandler(this.timerMilliSecond_Tick);

            #endregion /* from: Sound Clock Controll */
        }

        #region COM-Port Support Methods

        /// <summary>
        /// Adjusts the location of score changers on the player area
        /// </summary>
        /// <param name="pageNo">This fills the current players requested by the page no</param>
        private void AdjustingScoreChangerLocation(int pageNo)
        {
            // The table is hidden while it is cleared and refilled so a half-built page is never
            // shown. Clear only detaches the controls, and they stay in htScorer for later pages.
            tblScorePanel.Visible = false;
            tblScorePanel.Controls.Clear();

            // Cells are filled column by column, top to bottom within each column. With 2 columns
            // and 5 rows, page 1 puts ids 1 to 5 in column 0 and ids 6 to 10 in column 1.
            for (int index = pageNo * 10 - 9; index <= (pageNo * 10); )
            {
                for (int x = 0; x < tblScorePanel.ColumnStyles.Count; x++)
                {
                    for (int y = 0; y < tblScorePanel.RowStyles.Count; y++)
                    {
                        // A missing id leaves its cell empty, but index still advances, so later
                        // players keep their positions.
                        if (htScorer.ContainsKey(index))
                            tblScorePanel.Controls.Add(htScorer[index], x, y);
                        index++;
                        // Stops when the page's last id is passed or every cell is taken; the same
                        // test repeats in the outer loops, which have no exit of their own.
                        if (index > pageNo * 10 || tblScorePanel.RowStyles.Count * tblScorePanel.ColumnStyles.Count == tblScorePanel.Controls.Count)
                        {
                            break;
                        }
                    }
                    if (index > pageNo * 10 || tblScorePanel.RowStyles.Count * tblScorePanel.ColumnStyles.Count == tblScorePanel.Controls.Count)
                    {
                        break;
                    }
                }
                if (index > pageNo * 10 || tblScorePanel.RowStyles.Count * tblScorePanel.ColumnStyles.Count == tblScorePanel.Controls.Count)
                {
                    break;
                }
            }
            tblScorePanel.Visible = true;
        }

        /// <summary>
        /// Gets the the new version of score changer
        /// </summary>
        /// <param name="name">Name of the control</param>
        /// <returns>Returns the score changer</returns>
        private UCScoreChanger GetNewScoreControl(string name)
        {
            // Each new changer starts at score "0" and fills its table cell.
            UCScoreChanger ctr = new UCScoreChanger();
            ctr.BackColor = System.Drawing.Color.Transparent;
            ctr.CurrentScore = "0";
            ctr.Dock = DockStyle.Fill;
            ctr.Name = name;
            ctr.PlayerId = null;
            ctr.PlayerId = name;
            // The lock icon follows the lock checkbox at creation time only.
            ctr.LockVisibile = chkbLock.Checked;
            // Score, player-click and lock-click events from every changer are routed to this
            // board's handlers.
            ctr.OnScoreChange += new EventHandler<ScoreChangeEvent>(this.scoreChanger_OnScoreChange);
            ctr.PlayerEventClick += new EventHandler<PlayerEvent>(this.scoreChanger_PlayerEventClick);
            ctr.PlayerLockEventClick += scoreChanger_PlayerLockEventClick;
            return ctr;
        }

        /// <summary>
        /// Toggles a player's lockout when lock mode is on. PlayerId must parse as an integer,
        /// because it is converted for the RPR3 alert and the htScorer lookup.
        /// </summary>
        void scoreChanger_PlayerLockEventClick(object sender, PlayerLockEvent e)
        {
            if (chkbLock.Checked)
            {
                // The sign carries the direction: for player "3", unlocking sends -3 to
                // AlertLockRPR3 and locking sends 3.
                if (lockedPlayersList.Contains(e.CurrentControl.PlayerId))
                {
                    lockedPlayersList.Remove(e.CurrentControl.PlayerId);
                    this.AlertLockRPR3(-Convert.ToInt32(e.CurrentControl.PlayerId));
                }
                else
                {
                    lockedPlayersList.Add(e.CurrentControl.PlayerId);
                    this.AlertLockRPR3(Convert.ToInt32(e.CurrentControl.PlayerId));
                }
                // The padlock picture shows locked whenever at least one player remains in the
                // list.
                if (lockedPlayersList.Count > 0)
                {
                    pbxLock.Image = ScoreMaster.Properties.Resources.Lock_Lock;
                }
                else
                {
                    pbxLock.Image = ScoreMaster.Properties.Resources.Lock_Unlock;
                }
            }
            else
            {
                // With lock mode off, a lock click is undone by forcing the changer back to
                // unlocked.
                htScorer[Convert.ToInt32(e.CurrentControl.PlayerId)].CurrentLockStatus = false;
            }
        }

        /// <summary>
        /// Gets the instance of frmMainBoard
        /// </summary>
        /// <returns>Return new instance of frmMainBorad if nono exist and current instance if exists.</returns>
        public static frmMainBoard GetInstance()
        {
            // The board is created on the first call and reused after that, so every caller shares
            // one set of player and port state.
            if (frm == null)
                frm = new frmMainBoard();
            return frm;
        }

        /// <summary>
        /// Sets the  value of Question from the drop down.
        /// </summary>
        /// <param name="sender">Drop Down</param>
        /// <param name="e">Ignored</param>
        private void cbxScoreValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives 1 point and index 99 gives 100; with no selection the index is -1 and
            // the value becomes 0.
            questionValue = cbxScoreValue.SelectedIndex + 1;
        }

        /// <summary>
        /// Decides if need to deduct the score when player typed the answer is wrong
        /// </summary>
        /// <param name="sender">GlowLabel</param>
        /// <param name="e">Ignored</param>
        private void txtYes_Click(object sender, EventArgs e)
        {
            // Shared by the YES and NO labels: the clicked label glows and the arrow moves into
            // its column of tlpDFWA.
            gLabel.gLabel sen = sender as gLabel.gLabel;
            txtYes.GlowState = false;
            txtNo.GlowState = false;
            sen.GlowState = true;
            tlpDFWA.SetColumn(glArrow, tlpDFWA.GetColumn(sen));
            // Only the exact, case-sensitive text "YES" turns deduction on; any other label text
            // turns it off.
            decductMarks = sen.Text.Equals("YES") ? true : false;
        }

        /// <summary>
        /// Initializes the com port.
        /// </summary>
        private void InitComPort()
        {
            // Does nothing unless system control is enabled. An existing port is reused, so
            // repeated calls open it at most once.
            if (ScoreMaster.Classes.Options.EnableSystemControl)
            {
                try
                {
                    if (comPort == null)
                    {
                        comPort = new SerialPort();
                        bool exceptionRaised = false;
                        // Fixed line settings: 9600 baud, 8 data bits, no parity, one stop bit, no
                        // handshake; only the port name comes from Options.
                        comPort.BaudRate = 9600;
                        comPort.DataBits = 8;
                        comPort.Handshake = Handshake.None;
                        comPort.StopBits = StopBits.One;
                        comPort.Parity = Parity.None;
                        comPort.PortName = ScoreMaster.Classes.Options.ComPort;
                        // The receive handler is attached before Open so no data that arrives
                        // after opening is missed.
                        comPort.DataReceived += new SerialDataReceivedEventHandler(this.comPort_DataReceived);
                        try
                        {
                            comPort.Open();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            exceptionRaised = true;
                        }
                        catch (System.IO.IOException)
                        {
                            exceptionRaised = true;
                        }
                        catch (ArgumentException)
                        {
                            exceptionRaised = true;
                        }
                        // A failed open drops the port and turns off both system control and the
                        // buzzer, so later calls to InitComPort return early until the options are
                        // enabled again.
                        if (exceptionRaised)
                        {
                            comPort = null;
                            ScoreMaster.Classes.Options.EnableSystemControl = false;
                            ScoreMaster.Classes.Options.EnableBuzzer = false;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any other setup exception ends the same way as a failed open.
                    comPort = null;
                    ScoreMaster.Classes.Options.EnableSystemControl = false;
                    ScoreMaster.Classes.Options.EnableBuzzer = false;
                }
            }
        }

        /// <summary>
        /// Handles the received data event on the com port
        /// </summary>
        /// <param name="sender">Serial Port</param>
        /// <param name="e">IGNORED</param>
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Data that arrives after system control was switched off is left unread in the port
            // buffer.
            if (!ScoreMaster.Classes.Options.EnableSystemControl)
                return;

            // The event runs on a serial-port worker thread. ReadExisting takes whatever text is
            // buffered, and that whole chunk is marshalled to the UI thread as one string.
            string indata = comPort.ReadExisting();
            // check if control requires a invoke.
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(ProcessCompPortReceivedData), indata);
            else
                ProcessCompPortReceivedData(indata);
        }
        /// <summary>
        /// Processes the received data on the com port.
        /// </summary>
        /// <param name="data">String data received on the com port</param>
        private void ProcessCompPortReceivedData(string data)
        {
            // Each received chunk is echoed to the console before it is parsed.
            Console.WriteLine(data);
            int intData = 0;
            // Surrounding whitespace is trimmed only for the numeric test, so "5\r\n" counts as
            // player 5, while the text commands below are matched on the untrimmed chunk.
            if (int.TryParse(data.Trim(), out intData) && ScoreMaster.Classes.Options.GameStarted)
            {
                // A buzz-in is accepted only for ids 1 to comPlayerLimit that also exist in
                // htPlayers; other numbers during a game are ignored.
                if (intData >= 1 && intData <= comPlayerLimit && htPlayers.ContainsKey(intData))
                {
                    PerformPlayerClcik(intData);
                }
            }
            else
            {
                if (ScoreMaster.Classes.Options.GameStarted)
                {
                    switch (data)
                    {
                        // Y, N and P answer correct, incorrect and skip, but only while a player
                        // is active (ActivePlayerId not 0).
                        case("Y"):
                            if (ScoreMaster.Classes.Options.ActivePlayerId != 0)
                            {
                                frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.CORRECT);
                            }
                            break;
                        case("N"):
                            if (ScoreMaster.Classes.Options.ActivePlayerId != 0)
                            {
                                frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.INCORRECT);
                            }
                            break;
                        case("P"):
                            if (ScoreMaster.Classes.Options.ActivePlayerId != 0)
                            {
                                frmResponseResult.GetInstance().PerformAnswerOption(RESPONSE.SKIP);
                            }
                            break;
                        // The colour commands set the indicator panel whether or not a game is
                        // running; a number received with no game running reaches the second
                        // switch and matches nothing.
                        case("GREEN"):
                             pnlColor.BackColor = System.Drawing.Color.Green; 
                             break;
                        case("RED"):
                             pnlColor.BackColor = System.Drawing.Color.Red; 
                             break;
                        case("TRANSPARENT"):
                            pnlColor.BackColor = System.Drawing.Color.Transparent;
                            break;
                    }
                }
                else
                {
                    switch (data)
                    {
                        case "GREEN":
                             pnlColor.BackColor = System.Drawing.Color.Green; 
                             break;
                        case "RED":
                            pnlColor.BackColor = System.Drawing.Color.Red; 
                            break;
                        case "TRANSPARENT": 
                            pnlColor.BackColor = System.Drawing.Color.Transparent; 
                            break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Initiates the main form load event procedures
        /// </summary>
        /// <param name="sender">Main score board window</param>
        /// <param name="e">Ignored</param>
        private void frmMainBoard_Load(object sender, EventArgs e)
        {
            try
            {
                // Subscribes to the transceiver's static ButtonPressed event, so remote presses
                // reach this form through ButtonPressed.
                Wireless.Transceiver.ButtonPressed += new EventHandler<Wireless.Transceiver.RemoteEventArgs>(ButtonPressed);
                
                // The secondary scoreboard is shown only when more than one screen is present; any
                // exception here is shown to the user instead of stopping the load.
                if (System.Windows.Forms.Screen.AllScreens.Length > 1)
                {
                    frmScoreBoard.GetInstance().Show();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
         }

        /// <summary>
        /// Transceiver events are passed to the UI thread the same way as serial data. Invoke
        /// blocks the caller until ProcessButtonPressed returns.
        /// </summary>
        private void ButtonPressed(object sender, Wireless.Transceiver.RemoteEventArgs e)
        {
            // check if control requires a invoke.
            if (this.InvokeRequired)
                this.Invoke(new Action<Wireless.Transceiver.RemoteEventArgs>(ProcessButtonPressed), e);
            else
                ProcessButtonPressed(e);
       }
         
        #region Load Form
        /// <summary>
        /// Loads the required default values
        /// </summary>
        private void LoadForm()
        {
            // Called once from the constructor, before LoadStartupValues; OnLoad reruns individual
            // loaders only for config files it had to create.
            DeserializeObjects();
            PopulateDefaultSounds();
            PopulateCustomSounds();
            PopulatePlayerNames();
            PopulateOptionsTable();
        }
        #endregion Load Form

        #region COM-Port Support Methods

        /// <summary>
        /// Opens the port if needed and clears both correct and incorrect flags in C2Cstruct
        /// whenever the port is open.
        /// </summary>
        private void ResetComPort()
        {
            // Records whether the port already existed, so the reset broadcast is sent only when
            // this call opened a new port.
            bool comPortExist = false;
            if (ScoreMaster.Classes.Options.EnableSystemControl)
            {
                if (comPort != null)
                    comPortExist = true;
                InitComPort();
                if (ScoreMaster.Classes.Options.EnableSystemControl && comPort != null && comPort.IsOpen)
                {
                    C2Cstruct.gblnCorrect = false;
                    C2Cstruct.gblnIncorrect = false;
                    if(!comPortExist)
                        ResetGlobalRPR3();
                }
            }
        }

        /// <summary>
        /// Resets all the players lights and displays.
        /// All the playes must be OFF at this moment.
        /// </summary>
        private void ResetGlobalRPR3()
        {
            // Writes a reset record to the serial link; write errors are only logged to the debug
            // output.
            if (ScoreMaster.Classes.Options.EnableSystemControl)
            {
                if (ScoreMaster.Classes.Options.EnableSystemControl && comPort != null && comPort.IsOpen)
                {
                    C2Cstruct.gblnCorrect = false;
                    C2Cstruct.gblnIncorrect = false;
                    string ClearAll = "^+000000^16777215~~^0~~~~~~~~~^RESET~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~^100^T^F^999^F^F^F^F";
                    string pNo = "";
                    string PlayerName = "";
                    // For i = 1, pNo becomes "01" and "PLAYER 1" (8 characters) is padded with
                    // "~~" to 10 characters, so "01^PLAYER 1~~" is placed in front of the fixed
                    // record.
                    for (int i = 1; i <= 1; i++)
                    {
                        if (i <= 9)
                            pNo += "0" + i.ToString();

                        PlayerName = "PLAYER " + i.ToString();
                        if (PlayerName.Length == 8)
                            PlayerName += "~~";
                        else
                            PlayerName += "~";
                        ClearAll = pNo + "^" + PlayerName + ClearAll;
                        try
                        {
                            comPort.Write(ClearAll);
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.Message);
                        }
                        // A 100 ms pause follows each write and blocks the UI thread for that
                        // time.
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
        }

        /// <summary>
        /// Sends each player's number and name down the serial link, one record per player, with a
        /// fixed trailer appended.
        /// </summary>
        private void SynchPlayerName()
        {
            if (ScoreMaster.Classes.Options.EnableSystemControl)
            {
                if (ScoreMaster.Classes.Options.EnableSystemControl && comPort != null && comPort.IsOpen)
                {
                    C2Cstruct.gblnCorrect = false;
                    C2Cstruct.gblnIncorrect = false;
                    string ClearAll = "^+000000^16777215~~^0~~~~~~~~~^SYNCHNAME~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~^100^T^F^999^F^F^F^F";
                    string pNo = "";
                    string PlayerName = "";
                    string send = "";
                    // Ids are taken as 1..htPlayers.Count, so playerNames must have a key for
                    // every number in that range or the indexer throws.
                    for (int i = 1; i <= htPlayers.Count; i++)
                    {
                        // Ids below 10 get a leading zero so the number is always two characters,
                        // for example "03" or "12".
                        if (i <= 9)
                            pNo = "0" + i.ToString();
                        else
                            pNo = i.ToString();
                        PlayerName = playerNames[i.ToString()];
                        // Names are cut or padded with "~" to exactly 10 characters, so "ABC" is
                        // sent as "ABC~~~~~~~".
                        if (PlayerName.Length > 10)
                            PlayerName = PlayerName.Substring(0, 10);
                        while (PlayerName.Length != 10)
                        {
                            PlayerName += "~";
                        }
                        send = pNo + "^" + PlayerName + ClearAll;
                        try
                        {
                            comPort.Write(send);
                            pNo = "";
                            PlayerName = "";
                            send = "";
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.Message);
                        }
                        // DoEvents keeps the window responsive during the pauses; with 8 players
                        // the loop takes at least 800 ms.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Procedures after player answer the question. Correct, Incorrect or skip.
        /// </summary>
        /// <param name="sender">frmResponseResut</param>
        void frmResponseResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            //get the instance
            frmResponseResult frmRes = frmResponseResult.GetInstance();

            // The question form is closed first, then remote 1's LED is set on, and a 100 ms pause
            // follows before scoring.
            frmPlayerQuestion.GetInstance().Close();
            PlayerData pData = null;//here is the player data with latest update from the control
            Wireless.Transceiver.SetLED(Wireless.LEDState.On, (byte)Wireless.RemoteID.Remote1);
            System.Threading.Thread.Sleep(100);
            switch (frmRes.DialogResult)
            {
                case DialogResult.Yes://correct answer player got the point. procedures
                    // get the player data associated with the playerID 
                    pData = htPlayers[Convert.ToInt32(currentPlayer.PlayerId)];
                    // A correct answer adds questionValue to the text score, for example "7" with
                    // value 5 becomes "12", and the new score goes to the secondary board and to
                    // the player's changer.
                    pData.Score = Convert.ToString(Convert.ToInt32(pData.Score) + questionValue);
                    frmScoreBoard.GetInstance().SetScore(pData.PlayerId, pData.Score);
                    htScorer[Convert.ToInt32(currentPlayer.PlayerId)].CurrentScore = pData.Score;
                    CallSendC2CInfoCorrect(Convert.ToInt32(currentPlayer.PlayerId));
                    // With a threshold set and tie winners off, the first player to reach it ends
                    // the game. The early return skips the focus and reset steps after the switch.
                    if (firstWinnerScore > 0 && pData.NScore >= firstWinnerScore && !ScoreMaster.Classes.Options.EnableTieWinner)
                    {
                        //Game Over. No need to wait for all the players.                        
                        //disable the activeAnswerMan
                        ScoreMaster.Classes.Options.ActivePlayerId = 0;
                        quickAbortion = true;
                        btnEndGame_Click(sender, e);
                        return;
                    }
                    else if (pData.NScore >= firstWinnerScore && !winnerQueue.Contains(pData.PlayerId))
                    {
                        winnerQueue.Enqueue(pData.PlayerId);
                    }
                    // pbxLock_Click is called after every correct answer that does not end the
                    // game.
                    pbxLock_Click(sender, e);
                    PlayFlashAnimation(FlashVideos.CORRECT);
                    break;
                case DialogResult.No:
                    // get the player data associated with the playerID 
                    pData = htPlayers[Convert.ToInt32(currentPlayer.PlayerId)];
                    if (decductMarks)
                    {
                        // Deduction can take a score below zero; "3" with value 5 becomes "-2".
                        pData.Score = Convert.ToString(Convert.ToInt32(pData.Score) - questionValue);
                        frmScoreBoard.GetInstance().SetScore(pData.PlayerId, pData.Score);
                        htScorer[Convert.ToInt32(currentPlayer.PlayerId)].CurrentScore = pData.Score;
                    }
                    if (pData.NScore >= firstWinnerScore && !winnerQueue.Contains(pData.PlayerId))
                    {
                        winnerQueue.Enqueue(pData.PlayerId);
                    }
                    CallSendC2CInfoIncorrect(Convert.ToInt32(currentPlayer.PlayerId));
                    PlayFlashAnimation(FlashVideos.INCORRECT); 
                    if (chkbLock.Checked)
                    {
                        // The player is added without a Contains check, then locked on the RPR3
                        // side and on the changer.
                        lockedPlayersList.Add(pData.PlayerId);
                        AlertLockRPR3(Convert.ToInt32(pData.PlayerId));
                        htScorer[Convert.ToInt32(pData.PlayerId)].CurrentLockStatus = true;
                        if (lockedPlayersList.Count > 0)
                        {
                            pbxLock.Image = ScoreMaster.Properties.Resources.Lock_Lock;
                        }
                        else
                        {
                            pbxLock.Image = ScoreMaster.Properties.Resources.Lock_Unlock;
                        }
                        // When every player is locked, pbxLock_Click is called.
                        if (lockedPlayersList.Count == totalPlayers)
                            pbxLock_Click(sender, e);
                    }
                    break;
                case DialogResult.None://time out when not set to skip
                    // get the player data associated with the playerID 
                    pData = htPlayers[Convert.ToInt32(currentPlayer.PlayerId)];
                    if (chkbLock.Checked)
                    {
                        lockedPlayersList.Add(pData.PlayerId);
                        AlertLockRPR3(Convert.ToInt32(pData.PlayerId));
                        htScorer[Convert.ToInt32(pData.PlayerId)].CurrentLockStatus = true;
                        if (lockedPlayersList.Count > 0)
                        {
                            pbxLock.Image = ScoreMaster.Properties.Resources.Lock_Lock;
                        }
                        else
                        {
                            pbxLock.Image = ScoreMaster.Properties.Resources.Lock_Unlock;
                        }
                        // As for a wrong answer, the last free player timing out unlocks everyone.
                        if (lockedPlayersList.Count == totalPlayers)
                            pbxLock_Click(sender, e);
                    }
                    // Only the Incorrect timeout setting deducts points, and only when deduction
                    // is on.
                    if (ScoreMaster.Properties.Settings.Default.onTimeOut == (int)TimeOut.Incorrect)//0
                    {
                        if (decductMarks)
                        {
                            pData.Score = Convert.ToString(Convert.ToInt32(pData.Score) - questionValue);
                            frmScoreBoard.GetInstance().SetScore(pData.PlayerId, pData.Score);
                            htScorer[Convert.ToInt32(currentPlayer.PlayerId)].CurrentScore = pData.Score;
                        }
                    }
                    // Skip info is always sent on timeout. When the setting is Correct or higher,
                    // correct info is sent after it and the player gains questionValue.
                    CallSendC2CInfoSkip(Convert.ToInt32(currentPlayer.PlayerId));
                    if (ScoreMaster.Properties.Settings.Default.onTimeOut < (int)TimeOut.Correct) PlayFlashAnimation(FlashVideos.TIMESUP);
                    else
                    {
                        pData.Score = Convert.ToString(Convert.ToInt32(pData.Score) + questionValue);
                        frmScoreBoard.GetInstance().SetScore(pData.PlayerId, pData.Score);
                        htScorer[Convert.ToInt32(currentPlayer.PlayerId)].CurrentScore = pData.Score;
                        CallSendC2CInfoCorrect(Convert.ToInt32(currentPlayer.PlayerId));
                        // The same winner handling as a correct answer applies, so a timeout that
                        // counts as correct can end the game.
                        if (firstWinnerScore > 0 && pData.NScore >= firstWinnerScore && !ScoreMaster.Classes.Options.EnableTieWinner)
                        {
                            //Game Over. No need to wait for all the players.                        
                            //disable the activeAnswerMan
                            ScoreMaster.Classes.Options.ActivePlayerId = 0;
                            quickAbortion = true;
                            btnEndGame_Click(sender, e);
                            return;
                        }
                        else if (pData.NScore >= firstWinnerScore && !winnerQueue.Contains(pData.PlayerId))
                        {
                            winnerQueue.Enqueue(pData.PlayerId);
                        }
                        pbxLock_Click(sender, e);
                    }
                    break;
               case DialogResult.Abort: //Answer Key Pressed
                    // The answer key only sends skip info; the score and locks are unchanged.
                    CallSendC2CInfoSkip(Convert.ToInt32(currentPlayer.PlayerId));//Answer Key Pressed. No Action Needed
                    break;
               case DialogResult.Retry:
                   break;
               case DialogResult.Ignore:
                   break;
            }
            // Reached after every outcome except an early game end: the active player is cleared,
            // the scoreboard panel goes behind, and the player-id box takes focus for the next
            // buzz-in.
            btnEndGame.Focus();
            ScoreMaster.Classes.Options.ActivePlayerId = 0;
            fentetorTPanelScoreBoard.SendToBack();
            txtPlayerId.Enabled = true;
            txtPlayerId.Focus();
        }
    }
}
