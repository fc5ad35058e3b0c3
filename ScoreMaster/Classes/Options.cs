/*
 * Holds the running program's settings and state as static properties that forms read and write
 * directly, with no instance passed around. Until loading sets them, each keeps its type's
 * default: false, 0, null, and defaultOption for CustomSettings, the first member of
 * CustomOptions. HTFrmColor alone starts as an empty dictionary, so lookups and adds work before
 * any colours are read.
 */
using System.Collections.Generic;

namespace ScoreMaster.Classes
{
    /// <summary>
    /// Settings and state of the running program, filled from AppOptions.xml and StartupValues.xml.
    /// </summary>
    public static class Options
    {
        /// <summary>
        /// Player whose answer is being judged; 0 when none.
        /// </summary>
        public static int ActivePlayerId { get; set; }
        public static bool GameStarted { get; set; }

        // AppOptions.xml
        public static bool BuzzOnPlayingMedia { get; set; }
        public static int DefaultTimeForMedia { get; set; }
        public static bool EnableBuzzer { get; set; }
        public static bool EnableSystemControl { get; set; }
        public static bool ExclusiveVideo { get; set; }
        public static string HostRemoteBottom { get; set; }
        public static string HostRemoteLeftDown { get; set; }
        public static string HostRemoteLeftUp { get; set; }
        public static string HostRemoteRightDown { get; set; }
        public static string HostRemoteRightUp { get; set; }
        public static bool MediaHotKeyPreference { get; set; }
        public static string ComPort { get; set; }
        /// <summary>
        /// frmEventNotifier uses this path for the stand-by picture only when File.Exists finds it;
        /// null, empty or a missing file leaves the plain STANDBY caption.
        /// </summary>
        public static string CustomStandbyImage { get; set; }
        public static bool BlockWithStandbyImage { get; set; }
        public static bool HostRingAs30 { get; set; }
        /// <summary>
        /// Colours by item key (Helpers.HoldTimeFrmItemsKeys and the like).
        /// </summary>
        public static Dictionary<int, FormColor> HTFrmColor { get; set; } = new Dictionary<int, FormColor>();

        // StartupValues.xml
        public static CustomOptions CustomSettings { get; set; }
        public static string LogoPath { get; set; }
        public static string ProductName { get; set; }
        public static string ScoreBoardTitle { get; set; }
        /// <summary>
        /// frmCustomize's OK sets PrimaryScreenText to the same text as ProductName and
        /// SecondaryScreenText to the same as ScoreBoardTitle, so each pair agrees after that
        /// dialog.
        /// </summary>
        public static string PrimaryScreenText { get; set; }
        public static string SecondaryScreenText { get; set; }
        public static bool TurnOffAnimations { get; set; }
        public static bool TurnOffGraphics { get; set; }
        public static bool ShowScoreBoard { get; set; }
        public static bool TimesUpAsIncorrect { get; set; }
        public static bool EnableTieWinner { get; set; }
        public static bool HideTimer { get; set; }
        public static bool TeamInsteadofPlayer { get; set; }
        public static bool HideWhatIsAnswerText { get; set; }
        public static bool TSSupport { get; set; }
    }
}
