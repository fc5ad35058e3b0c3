using System.Collections.Generic;

namespace ScoreMaster.Classes
{
    /// <summary>
    /// Settings of the options dialog kept in AppOptions.xml.
    /// </summary>
    public class AppOptions
    {
        public AppOptions()
        {
            // Empty lists, so a failed read still gives lists to walk; the serializer adds to them.
            Routes = new List<RouteData>();
            ColorValues = new List<FormColor>();
        }

        public List<RouteData> Routes { get; set; }
        public List<FormColor> ColorValues { get; set; }
        public bool BuzzOnPlayingMedia { get; set; }
        /// <summary>
        /// Seconds.
        /// </summary>
        public int DefaultTimeForMedia { get; set; }
        public bool EnableBuzzer { get; set; }
        public bool EnableSystemControl { get; set; }
        public bool ExclusiveVideo { get; set; }
        /// <summary>
        /// Host remote button actions: one of the GlobalValues host-remote action values.
        /// </summary>
        public string HostRemoteBottom { get; set; }
        public string HostRemoteLeftDown { get; set; }
        public string HostRemoteLeftUp { get; set; }
        public string HostRemoteRightDown { get; set; }
        public string HostRemoteRightUp { get; set; }
        public bool MediaHotKeyPreference { get; set; }
        public string ComPort { get; set; }
        public string CustomStandbyImage { get; set; }
        public bool BlockWithStandbyImage { get; set; }
        public bool HostRingAs30 { get; set; }
    }
}
