// Stand-in for the maker's licence and registration framework (DGApplication): it is never
// registered, so Start always raises OnDemo and runs the main form in demo mode.
using System;
using System.IO;
using System.Windows.Forms;

namespace DGApplication
{
    public enum Status { Demo, Registered }

    public static class DGApp
    {
        public enum ApplicationType { StandAlone }

        public static ApplicationType AppType { get; set; }
        public static Form MainForm { get; set; }
        public static bool IsDeregisterSupported { get; set; }
        public static string BuyURL { get; set; }
        public static bool IsBundle { get; set; }
        public static int TrialCount { get; set; }

        public static event EventHandler OnDemo;
        public static event EventHandler OnRegistered;

        public static Status Status { get { return DGApplication.Status.Demo; } }

        public static DirectoryInfo ExceptionDirectory
        {
            get { return new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName, "Exceptions")); }
        }

        public static void Start()
        {
            OnDemo?.Invoke(null, EventArgs.Empty);
            Application.Run(MainForm);
        }
    }
}
