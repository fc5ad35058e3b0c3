/*
 * Starts the program: it applies a pending settings upgrade, opens the wireless transceiver and
 * then runs MainAsync on this thread through an AsyncContext. MainAsync hooks transceiver connect
 * and disconnect dialogs, kills duplicate processes, registers two COM libraries with regsvr32,
 * loads startup values from XML, sets up the DGApp host and starts it. Any failure during setup is
 * logged to a file and ends the process. Once DGApp.Start returns or throws, the demo timer stops
 * and the transceiver closes. In demo mode, a timer handler alternates a banner panel on the main
 * board and the score board.
 */
namespace ScoreMaster
{
    using DGApplication;
    using Microsoft.Win32;
    using Nito.AsyncEx;
    using ScoreMaster.Classes;
    using ScoreMaster.Properties;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Wireless;

    internal static class Program
    {
        /// <summary>
        /// Created already owned by the calling thread, under a fixed name.
        /// </summary>
        private static Mutex mutex = new Mutex(true, "23d86e82-366c-4f60-aeb6-4381936b4c6c");
        /// <summary>
        /// Holds these defaults unless DeserializeObjects reads the XML file and replaces them.
        /// </summary>
        public static StartupValues startupValues = new StartupValues();
        /// <summary>
        /// FlashDemo sets the interval on each tick: 15000 ms after hiding the banner and 3000 ms
        /// after showing it.
        /// </summary>
        internal static System.Windows.Forms.Timer tmrDemoSplash = new System.Windows.Forms.Timer();
        /// <summary>
        /// Matches the parameterless void panel methods (Hide, Show, SendToBack, BringToFront) so
        /// they can be passed to Control.Invoke.
        /// </summary>
        private delegate void delTimer();
        public static ApplicationContext Context = new ApplicationContext();
        /// <summary>
        /// Set by the OnDemo and OnRegistered handlers attached in MainAsync.
        /// </summary>
        public static bool Registered = false;


        [STAThread]
        private static void Main()
        {
            // The flag is saved as false right after the upgrade, so the upgrade runs on the first
            // start that finds the flag set, and not on later starts.
            if (Settings.Default.DoUpgrade)
            {
                Settings.Default.Upgrade();
                Settings.Default.DoUpgrade = false;
                Settings.Default.Save();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Opened before MainAsync runs and closed in the finally block that follows
            // DGApp.Start.
            Transceiver.Open();

            // MainAsync is synchronous, so Run returns only after it has finished, including the
            // whole DGApp.Start call.
            AsyncContext.Run(() => MainAsync());
        }

        private static void MainAsync()
        {
            try
            {
                    // Subscribed first, so connection changes that happen during the rest of
                    // startup still raise their dialogs.
                    Transceiver.Connected += new EventHandler(DeviceConnected);
                    Transceiver.Disconnected += new EventHandler(DeviceDisconnected);

                    Process[] pName = Process.GetProcessesByName("QuizMaster");
                    int cp = Process.GetCurrentProcess().Id;
                    // Only acts when more than one process has that name, and the Id check spares
                    // the current one. For example, with three matches, the two other processes
                    // are killed.
                    if (pName != null && pName.Length > 1)
                    {
                        foreach (Process pr in pName)
                        {
                            if (!(pr.Id == cp))
                            {
                                pr.Kill();
                            }
                        }
                    }
                    object o = null;
                    // The R2 library is registered only if the read succeeds and the value equals
                    // "R2". A missing key, a missing value, any other value or a failed read all
                    // lead to the R3 library.
                    if (ReadFromRegistry(@"Software\QM", "R2R3", ref o))
                    {
                        if (o != null && !string.IsNullOrEmpty(o.ToString()) && o.Equals("R2"))
                            Registar_Dlls(Application.StartupPath + @"\R2\UsbDevCtr.dll");
                        else
                            Registar_Dlls(Application.StartupPath + @"\R3\UsbDevCtr.dll");
                    }
                    else
                    {
                        Registar_Dlls(Application.StartupPath + @"\R3\UsbDevCtr.dll");
                    }
                    Registar_Dlls(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + @"\X10\Common\ahscript.dll");

                    // On failure, startupValues keeps the default StartupValues created in its field
                    // initializer.
                    DeserializeObjects();

                    // The wait message closes as soon as either the About window or the main form
                    // is first shown.
                    DGApplication.UI.WinForms.HelpAbout.Instance.Shown += (S, E) => FormTools.Windows.WaitMessage.Instance.Close();

                    FormTools.Windows.WaitMessage.Instance.SetText("Loading Quiz Master");
                    FormTools.Windows.WaitMessage.Instance.Show();
                    DGApp.AppType = DGApp.ApplicationType.StandAlone;
                    DGApp.MainForm = frmMainBoard.GetInstance();
                    DGApp.MainForm.Shown += (S, E) => FormTools.Windows.WaitMessage.Instance.Close();
                    DGApp.IsDeregisterSupported = false;
                    DGApp.BuyURL = "https://www.game-store.example/quizmaster-invent-your-own-game-p-98.html";
                    DGApp.IsBundle = false;
                    DGApp.TrialCount = 15;
                    // The demo handler only sets the interval and attaches FlashDemo as the Tick
                    // handler.
                    DGApp.OnDemo += (S, E) =>
                    {
                        tmrDemoSplash.Interval = 15000;
                        tmrDemoSplash.Tick += new EventHandler(FlashDemo);
                        Registered = false;
                    };
                    DGApp.OnRegistered += (S, E) =>
                    {
                        Registered = true;
                    };
            }
            catch (Exception e)
            {
                // The timestamp keeps log names distinct down to the second. The folder is created
                // before writing, because FileInfo does not need the file or its folder to exist.
                FileInfo fi = new FileInfo(Path.Combine(DGApp.ExceptionDirectory.FullName, "CriticalException - " + DateTime.Now.ToString("ddMMyyyy_h_mm_ss_") + ".txt"));
                if (!Directory.Exists(DGApp.ExceptionDirectory.FullName))
                    Directory.CreateDirectory(DGApp.ExceptionDirectory.FullName);

                Tools.Extensions.Log(e, fi);

                FormTools.Dialogues.CallDialog(
                    "Critical Exception Occured During Startup : Please See " + DGApp.ExceptionDirectory  + " For Details.",
                    "Critical Error!",
                    Tools.DialogType.Error,
                    null,
                    e
                    );

                // Ends the process at once, so the DGApp.Start block below never runs after a
                // setup failure.
                Environment.Exit(-1);
            }

            try
            {
                DGApp.Start();
            }
            catch (Exception e)
            {
                // This handler names the log file itself in the dialog and uses the first open
                // form, if there is one, as the dialog's owner.
                FileInfo fi = new FileInfo(Path.Combine(DGApp.ExceptionDirectory.FullName, "Exception - " + DateTime.Now.ToString("ddMMyyyy_h_mm_ss_") + ".txt"));
                if (!Directory.Exists(DGApp.ExceptionDirectory.FullName))
                    Directory.CreateDirectory(DGApp.ExceptionDirectory.FullName);

                Tools.Extensions.Log(e, fi);

                FormTools.Dialogues.CallDialog(
                    "Exception Occured During Startup : Please See " + fi + " For Details.",
                    "Error!",
                    Tools.DialogType.Error,
                    Application.OpenForms.Cast<Form>().FirstOrDefault(),
                    e
                    );



                Application.Exit();
            }
            finally
            {
                // Runs after DGApp.Start returns or throws, so the transceiver is released on both
                // paths. The demo banner timer stops first: the board it flashes is gone.
                tmrDemoSplash.Stop();
                Transceiver.Close();
            }
        }

        /// <summary>
        /// Uses the main board's banner visibility as the toggle for both boards. If the banner is
        /// visible, both are hidden for 15 s; otherwise both are shown for 3 s. Invoke runs each
        /// call on the thread that owns the panel.
        /// </summary>
        private static void FlashDemo(object sender, EventArgs e)
        {
            if (frmMainBoard.GetInstance().pnlDemoFlash.Visible)
            {
                tmrDemoSplash.Interval = 15000;
                frmMainBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmMainBoard.GetInstance().pnlDemoFlash.Hide));
                frmMainBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmMainBoard.GetInstance().pnlDemoFlash.SendToBack));
                // Score board failures are caught separately, so the main board still toggles.
                // Invoke throws InvalidOperationException, for example, when the panel has no
                // window handle yet.
                try
                {
                    frmScoreBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmScoreBoard.GetInstance().pnlDemoFlash.Hide));
                    frmScoreBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmScoreBoard.GetInstance().pnlDemoFlash.SendToBack));

                }
                catch (InvalidOperationException)
                {
                    //this can be ignored
                }
            }
            else
            {
                tmrDemoSplash.Interval = 3000;
                frmMainBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmMainBoard.GetInstance().pnlDemoFlash.Show));
                frmMainBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmMainBoard.GetInstance().pnlDemoFlash.BringToFront));

                try
                {

                    frmScoreBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmScoreBoard.GetInstance().pnlDemoFlash.Show));
                    frmScoreBoard.GetInstance().pnlDemoFlash.Invoke(new delTimer(frmScoreBoard.GetInstance().pnlDemoFlash.BringToFront));
                }
                catch (InvalidOperationException)
                {
                    //this can be ignored
                }
            }
        }


        /// <summary>
        /// Looks under HKEY_LOCAL_MACHINE. It returns true even when the key is missing, and then
        /// Value keeps whatever the caller passed in. It returns false only when an exception
        /// occurs.
        /// </summary>
        private static bool ReadFromRegistry(string KeyName, string ValueName, ref object Value)
        {
            bool success = false;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName))
                {
                    if (key != null)
                    {
                        Value = key.GetValue(ValueName);
                    }
                }
                success = true;
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Runs regsvr32 silently (/s) and quotes the path so that spaces survive. It waits for the
        /// process to exit but never reads its exit code. Only a failure to launch the process is
        /// reported, in a message box, and startup then continues.
        /// </summary>
        private static void Registar_Dlls(string filePath)
        {
            try
            {
                string registerCmd = "/s " + "\"" + filePath + "\"";
                Process processCmd = new Process();
                processCmd.StartInfo.FileName = "regsvr32.exe";
                processCmd.StartInfo.Arguments = registerCmd;
                processCmd.StartInfo.UseShellExecute = false;
                processCmd.StartInfo.CreateNoWindow = true;
                processCmd.StartInfo.RedirectStandardOutput = true;
                processCmd.Start();
                processCmd.WaitForExit();
                processCmd.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("REGSVR32" + ex.Message);
            }
        }


        /// <summary>
        /// Registry.SetValue needs KeyName to begin with a root key name such as
        /// HKEY_LOCAL_MACHINE. Any exception makes it return false.
        /// </summary>
        private static bool WriteToRegistry(string KeyName, string ValueName, object Value, RegistryValueKind kind)
        {
            bool success = false;
            try
            {
                Registry.SetValue(KeyName, ValueName, Value, kind);
                success = true;
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// A missing file, unreadable XML or any other exception makes it return false.
        /// startupValues is assigned only after Deserialize succeeds, so on failure the previous
        /// value stays in place.
        /// </summary>
        private static bool DeserializeObjects()
        {
            bool success = true;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StartupValues));
                using (TextReader textReader = new StreamReader(GlobalValues.ConfigPath + "\\StartupValues.xml"))
                {
                    startupValues = (StartupValues)serializer.Deserialize(textReader);
                    textReader.Close();
                }
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }


        private static void DeviceConnected(Object sender, EventArgs e)
        {
            // The dialog labels the device R3 when IsR3 is true and R4 in every other case.
            FormTools.Dialogues.CallDialog(
                $"{(Transceiver.IsR3 ? "R3" : "R4")} Transceiver Connected!",
                "Transceiver Detected!",
                Tools.DialogType.Success
                    );
        }

        private static void DeviceDisconnected(Object sender, EventArgs e)
        {
            FormTools.Dialogues.CallDialog(
                "Transceiver Disconnected!",
                "Transceiver Removal Detected!",
                Tools.DialogType.Warning

                    );
        }
    }
}
