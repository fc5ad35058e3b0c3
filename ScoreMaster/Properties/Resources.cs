/*
 * Typed accessors over the embedded resource set "ScoreMaster.Properties.Resources" in this
 * assembly. Each property looks up its entry by name through one lazily created ResourceManager,
 * passing the Culture override. There are four string entries and two bitmaps. A name missing from
 * the set gives null.
 */
namespace ScoreMaster.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Embedded resources (Resources.resx): the default config documents and the lock icons.
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Every member is static, so no instance is needed.
        /// </summary>
        internal Resources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first use and reused by every later lookup.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ScoreMaster.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, in which case the ResourceManager looks up entries for the current UI
        /// culture.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Default AppOptions.xml.
        /// </summary>
        public static string AppOptions
        {
            get { return ResourceManager.GetString("AppOptions", resourceCulture); }
        }

        /// <summary>
        /// Default PlayerNameConfig.xml.
        /// </summary>
        public static string PlayerNameConfig
        {
            get { return ResourceManager.GetString("PlayerNameConfig", resourceCulture); }
        }

        /// <summary>
        /// Default SoundData.xml.
        /// </summary>
        public static string SoundData
        {
            get { return ResourceManager.GetString("SoundData", resourceCulture); }
        }

        /// <summary>
        /// Default StartupValues.xml.
        /// </summary>
        public static string StartupValues
        {
            get { return ResourceManager.GetString("StartupValues", resourceCulture); }
        }

        public static Bitmap Lock_Lock
        {
            // GetObject returns object, so the result is cast to Bitmap; a missing entry stays
            // null through the cast.
            get { return (Bitmap)ResourceManager.GetObject("Lock_Lock", resourceCulture); }
        }

        public static Bitmap Lock_Unlock
        {
            get { return (Bitmap)ResourceManager.GetObject("Lock_Unlock", resourceCulture); }
        }
    }
}
