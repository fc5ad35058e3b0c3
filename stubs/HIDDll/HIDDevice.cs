// Stand-in for the USB wireless receiver (a HID device). SCOREMASTER_HID names a file or FIFO whose
// 3-byte records are its input reports; each output report is appended as a hex line to
// SCOREMASTER_HID_OUT (default: the SCOREMASTER_HID path + ".out"). Unset or missing: no receiver.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace HIDDll
{
    public class HIDDevice
    {
        public delegate void dataReceivedEvent(byte[] message);

        public event dataReceivedEvent dataReceived;

        private readonly string inPath, outPath;
        private volatile bool closed;

        public HIDDevice(int vendor, int product, int index, bool events)
        {
            inPath = Environment.GetEnvironmentVariable("SCOREMASTER_HID");
            if (string.IsNullOrEmpty(inPath) || !File.Exists(inPath)) throw new IOException("No receiver attached");
            outPath = Environment.GetEnvironmentVariable("SCOREMASTER_HID_OUT") ?? inPath + ".out";
            new Thread(ReadReports) { IsBackground = true }.Start();
        }

        private void ReadReports()
        {
            using (FileStream fs = new FileStream(inPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] report = new byte[3];
                int got = 0;
                while (!closed)
                {
                    int n = fs.Read(report, got, 3 - got);
                    if (n == 0) { Thread.Sleep(50); continue; }
                    if ((got += n) < 3) continue;
                    got = 0;
                    if (!closed) dataReceived?.Invoke((byte[])report.Clone());
                }
            }
        }

        public void write(byte[] data)
        {
            lock (this) File.AppendAllText(outPath, string.Join(" ", data.Select(b => b.ToString("X2"))) + Environment.NewLine);
        }

        public void close()
        {
            closed = true;
        }
    }
}
