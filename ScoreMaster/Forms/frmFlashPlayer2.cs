namespace ScoreMaster.Forms
{
    /// <summary>
    /// The animation window shown inside the main board's panel; the same window as
    /// frmFlashPlayer with its own single instance.
    /// </summary>
    public class frmFlashPlayer2 : frmFlashPlayer
    {
        static frmFlashPlayer2 frm2;

        frmFlashPlayer2()
        {
        }

        public static new frmFlashPlayer2 GetInstance()
        {
            if (frm2 == null) frm2 = new frmFlashPlayer2();
            return frm2;
        }

        protected override void Dispose(bool disposing)
        {
            if (frm2 == this) frm2 = null;
            base.Dispose(disposing);
        }
    }
}
