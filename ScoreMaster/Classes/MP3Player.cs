using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ScoreMaster.Classes
{
    /// <summary>
    /// Plays mp3 and wav files through the Media Control Interface of winmm. Opening a file closes
    /// the one before it.
    /// </summary>
    public class MP3Player
    {
        [DllImport("winmm.dll", CharSet = CharSet.Ansi)]
        private static extern int mciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr hwndCallback);

        public void Open(string file)
        {
            Stop();
            Send("open \"" + file + "\" type mpegvideo alias MediaFile");
        }

        public void Play()
        {
            Send("play MediaFile");
        }

        public void Stop()
        {
            Send("close MediaFile");
        }

        /// <summary>
        /// A machine without the sound device simply plays nothing.
        /// </summary>
        private static void Send(string command)
        {
            try
            {
                mciSendString(command, null, 0, IntPtr.Zero);
            }
            catch (Exception)
            {
            }
        }
    }
}
