using System;
using System.Linq;
using System.Text;
using HIDDll;

namespace Wireless
{
    public enum LEDState { On, ON, ALL, ONE, FLASH, Off, POWER, ShortBlink }

    public enum RemoteID { Remote1 = 1 }

    public enum Buttons { Red, Black, Blue, Green, Yellow }

    /// <summary>
    /// The wireless receiver as the board sees it: remote presses come in, LED and message
    /// commands go out (see HIDDataClass for the protocol).
    /// </summary>
    public static class Transceiver
    {
        public class RemoteEventArgs : EventArgs
        {
            public int Remote { get; set; }
            public Buttons Button { get; set; }
        }

        private static R3Device device;
        private static EventHandler connected;

        /// <summary>
        /// Raised when Open finds a receiver; a handler added while one is open is told at once.
        /// </summary>
        public static event EventHandler Connected
        {
            add { connected += value; if (IsR3) value(null, EventArgs.Empty); }
            remove { connected -= value; }
        }

        public static event EventHandler Disconnected;

        public static event EventHandler<RemoteEventArgs> ButtonPressed;

        /// <summary>
        /// True while an R3 receiver is open.
        /// </summary>
        public static bool IsR3 { get; private set; }

        public static void Open()
        {
            device = new R3Device();
            device.R3DataReceived += Device_R3DataReceived;
            // The probe is written, and 1 returned, only when a receiver is there.
            IsR3 = device.SendToDev("PING") == 1;
            if (IsR3) connected?.Invoke(null, EventArgs.Empty);
        }

        public static void Close()
        {
            if (device == null) return;
            device.R3DataReceived -= Device_R3DataReceived;
            device = null;
            if (IsR3)
            {
                IsR3 = false;
                Disconnected?.Invoke(null, EventArgs.Empty);
            }
        }

        private static void Device_R3DataReceived(object sender, WirelessDataEvent e)
        {
            string[] v = e.Data.Split(':');
            ButtonPressed?.Invoke(null, new RemoteEventArgs { Remote = int.Parse(v[0]), Button = (Buttons)Enum.Parse(typeof(Buttons), v[1]) });
        }

        /// <summary>
        /// Sets the LEDs of every remote of the set remoteId.
        /// </summary>
        public static void SetLED(LEDState state, byte remoteId)
        {
            SetLED(state, 0, remoteId);
        }

        /// <summary>
        /// Sets the LED of one remote (0: every remote) of the set remoteId.
        /// </summary>
        public static void SetLED(LEDState state, int remote, byte remoteId)
        {
            device?.SendToDev(state + " " + remote + " " + remoteId);
        }

        /// <summary>
        /// Sends a text frame to the remotes' displays, four ASCII characters a report.
        /// </summary>
        public static void TransmitMessage(string message)
        {
            byte[] text = Encoding.ASCII.GetBytes(message);
            for (int i = 0; i < text.Length; i += 4)
                device?.SendToDev("MSG " + string.Join(" ", text.Skip(i).Take(4)));
        }
    }
}
