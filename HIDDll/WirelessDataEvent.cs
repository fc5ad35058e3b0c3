using System;

namespace HIDDll
{
    /// <summary>
    /// The value of one receiver report, as HIDDataClass gives it.
    /// </summary>
    public class WirelessDataEvent : EventArgs
    {
        public string Data { get; set; }
    }
}
