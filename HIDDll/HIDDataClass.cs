using System.Collections.Generic;
using System.Linq;

namespace HIDDll
{
    /// <summary>
    /// The receiver's protocol table, for both directions. An input report's byte 1 is the remote
    /// (1-50) and byte 2 the code of a button below; its value is "remote:Button", e.g. "30:Blue".
    /// A command is a name below with up to four decimal byte arguments, e.g. "ONE 5 1", sent as
    /// the name's code followed by the arguments.
    /// </summary>
    public static class HIDDataClass
    {
        private const byte FirstCommand = 0x10;

        private static readonly Dictionary<string, byte> Codes = new Dictionary<string, byte>
        {
            { "Red", 0x01 }, { "Black", 0x02 }, { "Blue", 0x03 }, { "Green", 0x04 }, { "Yellow", 0x05 },
            { "PING", 0x10 }, { "On", 0x11 }, { "ON", 0x12 }, { "ALL", 0x13 }, { "ONE", 0x14 },
            { "FLASH", 0x15 }, { "Off", 0x16 }, { "POWER", 0x17 }, { "ShortBlink", 0x18 }, { "MSG", 0x20 }
        };

        /// <summary>
        /// "b1-b2" (decimal bytes) to "remote:Button"; empty when the report means nothing.
        /// </summary>
        public static string GetReceivedValue(string data)
        {
            string[] b = data.Split('-');
            int remote = int.Parse(b[0]);
            string button = Codes.FirstOrDefault(c => c.Value < FirstCommand && c.Value.ToString() == b[1]).Key;
            return remote >= 1 && remote <= 50 && button != null ? remote + ":" + button : "";
        }

        /// <summary>
        /// A command to its bytes as space-separated hex; empty when the command is unknown.
        /// </summary>
        public static string GetSentValue(string command)
        {
            string[] parts = command.Split(' ');
            byte code;
            if (!Codes.TryGetValue(parts[0], out code) || code < FirstCommand || parts.Length > 5) return "";
            return string.Join(" ", new[] { code }.Concat(parts.Skip(1).Select(byte.Parse)).Select(b => b.ToString("X2")));
        }
    }
}
