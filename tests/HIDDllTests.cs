/*
 * Checks Transceiver against the file named by SCOREMASTER_HID: bytes written there must come back
 * as ButtonPressed events, and commands must appear as lines of hex in the file named by
 * SCOREMASTER_HID_OUT. Each test gets its own temporary file from the constructor, and Dispose
 * deletes both files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Wireless;
using Xunit;

namespace Tests
{
    public class HIDDllTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, so a receiver file exists from the start; the
        /// last test points elsewhere to have none.
        /// </summary>
        private readonly string hid = Path.GetTempFileName();

        public HIDDllTests()
        {
            Environment.SetEnvironmentVariable("SCOREMASTER_HID", hid);
            Environment.SetEnvironmentVariable("SCOREMASTER_HID_OUT", hid + ".out");
        }

        public void Dispose()
        {
            File.Delete(hid);
            File.Delete(hid + ".out");
        }

        private List<Transceiver.RemoteEventArgs> Press(byte[] reports)
        {
            var got = new List<Transceiver.RemoteEventArgs>();
            var done = new ManualResetEventSlim();
            EventHandler<Transceiver.RemoteEventArgs> h = (s, e) => { got.Add(e); done.Set(); };
            // The handler is attached and the transceiver opened before the bytes are written, so
            // no report is read while nothing is listening.
            Transceiver.ButtonPressed += h;
            Transceiver.Open();
            File.WriteAllBytes(hid, reports);
            // The board, once built, hands presses to its UI thread: keep its message loop running.
            Board.PumpUntil(() => done.IsSet);
            // Detaching and closing keep later tests' events out of this list.
            Transceiver.ButtonPressed -= h;
            Transceiver.Close();
            return got;
        }

        [Fact]
        public void HostRemotePressReachesButtonPressed()
        {
            // The three-byte report must arrive as remote 30 with the Blue button.
            var e = Assert.Single(Press(new byte[] { 0, 30, 3 }));
            Assert.Equal(30, e.Remote);
            Assert.Equal(Buttons.Blue, e.Button);
        }

        [Fact]
        public void UnmappedReportRaisesNothing()
        {
            // Of the nine bytes written, exactly one event is caught, for remote 4 with the Red
            // button.
            var e = Assert.Single(Press(new byte[] { 0, 4, 9, 0, 0, 1, 0, 4, 1 }));
            Assert.Equal(4, e.Remote);
            Assert.Equal(Buttons.Red, e.Button);
        }

        [Fact]
        public void LedAndMessageCommandsReachReceiver()
        {
            bool connected = false, disconnected = false;
            // Connected is only subscribed after Open, so it must be raised after that point, and
            // Disconnected, subscribed first, must fire by Close.
            EventHandler c = (s, e) => connected = true, d = (s, e) => disconnected = true;
            Transceiver.Disconnected += d;
            Transceiver.Open();
            Transceiver.Connected += c;
            Transceiver.SetLED(LEDState.ONE, 5, 1);
            Transceiver.SetLED(LEDState.FLASH, 1);
            Transceiver.TransmitMessage("01^PL");
            Transceiver.Close();
            Transceiver.Connected -= c;
            Transceiver.Disconnected -= d;
            Assert.True(connected && disconnected);
            // Each command writes its own line, and the five-character message comes out as two
            // lines that both begin with 20.
            Assert.Equal(new[] { "10 00 00 00 00", "14 05 01 00 00", "15 00 01 00 00", "20 30 31 5E 50", "20 4C 00 00 00" },
                File.ReadAllLines(hid + ".out"));
        }

        [Fact]
        public void NoReceiverSendsNothingAndStaysDisconnected()
        {
            // This path does not exist, so no receiver is found.
            Environment.SetEnvironmentVariable("SCOREMASTER_HID", hid + ".none");
            bool connected = false;
            EventHandler c = (s, e) => connected = true;
            Transceiver.Open();
            Transceiver.Connected += c;
            Transceiver.SetLED(LEDState.ON, 3, 1);
            Transceiver.Close();
            Transceiver.Connected -= c;
            // With no receiver, Connected stays unraised, IsR3 is false and no out file is
            // created.
            Assert.False(connected || Transceiver.IsR3 || File.Exists(hid + ".out"));
        }
    }
}
