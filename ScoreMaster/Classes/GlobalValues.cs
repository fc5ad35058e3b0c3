/*
 * Holds the program's fixed file locations, its host-remote action names and default titles, and a
 * few flags shared by the board and the animation windows. Sound and animation paths are built
 * once, when the class is first used, by joining the program's start folder with a subfolder and a
 * file name. The silent-movie bytes are read from disk on each access, while DefaultImage is
 * loaded on first use and then kept.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ScoreMaster.Classes
{
    /// <summary>
    /// Fixed paths and values and a few process-wide flags.
    /// </summary>
    public static class GlobalValues
    {
        /// <summary>
        /// Folder of the config files, under the user's profile (read each time, so it follows HOME).
        /// </summary>
        public static string ConfigPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ScoreMaster"); }
        }

        /// <summary>
        /// When true, animations, notifications and media previews also open a full-screen copy on
        /// the second screen.
        /// </summary>
        public static bool SecondaryAttached;
        /// <summary>
        /// Set by PlayFlashAnimation when an animation starts, and cleared by the animation
        /// window's timer or by btnStart_Click.
        /// </summary>
        public static bool FlashRunning;
        public static bool FlashUrgentClose;

        // Played by System.Media.SoundPlayer: these files must exist.
        public static readonly string CorrectSound = Sound("Correct.wav");
        public static readonly string InCorrectSound = Sound("Incorrect.wav");
        public static readonly string XcorrectSound = Sound("XCorrect.wav");
        public static readonly string XinCorrectSound = Sound("XIncorrect.wav");
        public static readonly string DingSound = Sound("Ding.wav");

        public static readonly string CorrectNoSoundFlash = Animation("Correct NoSound.swf");
        public static readonly string InCorrectNoSoundFlash = Animation("Incorrect NoSound.swf");
        public static readonly string WinnerNoSoundFlash = Animation("Winner NoSound.swf");
        public static readonly string WinnerSoundFlash = Animation("Winner.swf");
        public static readonly string AllWayTieNoSoundFlash = Animation("Tie NoSound.swf");
        public static readonly string AllWayTieSoundFlash = Animation("Tie.swf");
        public static readonly string TimesUpNoSoundFlash = Animation("TimesUp NoSound.swf");
        public static readonly string TimesUpSoundFlash = Animation("TimesUp.swf");

        /// <summary>
        /// Silent correct / wrong movies of the exclusive-video mode.
        /// </summary>
        public static byte[] ScoreMasterRSilenceBytes
        {
            // Each get reads the whole file again, so the two animation players get separate
            // arrays and a missing file throws here.
            get { return File.ReadAllBytes(Animation("ScoreMasterR Silence.swf")); }
        }

        public static byte[] ScoreMasterWSilenceBytes
        {
            get { return File.ReadAllBytes(Animation("ScoreMasterW Silence.swf")); }
        }

        // Actions a host remote button can be set to.
        public const string HOSTREMOTECORRECT = "Correct";
        public const string HOSTREMOTEINCORRECT = "Incorrect";
        public const string HOSTREMOTESKIP = "Skip";
        public const string BuzzerEnableORDisable = "Buzzer Enable/Disable";
        public const string UnLockAllContestants = "Unlock All Contestants";
        public const string LockAllContestants = "Lock All Contestants";

        private static Image defaultImage;

        /// <summary>
        /// Logo of the default customize option.
        /// </summary>
        public static Image DefaultImage
        {
            // The field stays null if loading throws, so the next access tries the file again.
            get { return defaultImage ?? (defaultImage = Image.FromFile(Path.Combine(Application.StartupPath, "Images", "DefaultLogo.png"))); }
        }

        public const string DefaultProductName = "Quiz Master";
        public const string DefaultScoreBoardTitle = "Score Board";

        private static string Sound(string name)
        {
            // For example, "Ding.wav" becomes "Sound Effects\Ding.wav" under the start folder.
            return Path.Combine(Application.StartupPath, "Sound Effects", name);
        }

        private static string Animation(string name)
        {
            return Path.Combine(Application.StartupPath, "Animations", name);
        }
    }
}
