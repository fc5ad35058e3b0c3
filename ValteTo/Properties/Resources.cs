/*
 * Gives typed access to the lock and unlock bitmaps embedded in this assembly, through a single
 * ResourceManager created on first use and an optional culture that every lookup passes on.
 */
namespace ValteTo.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ValteTo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            // While this is null, ResourceManager looks resources up for the current UI culture.
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap Lock_Lock
        {
            // GetObject gives null for a name it cannot find, so the cast then yields a null
            // bitmap, not an exception.
            get { return (Bitmap)ResourceManager.GetObject("Lock_Lock", resourceCulture); }
        }

        internal static Bitmap Lock_Unlock
        {
            get { return (Bitmap)ResourceManager.GetObject("Lock_Unlock", resourceCulture); }
        }
    }
}
