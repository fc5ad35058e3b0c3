using System.Windows.Forms;

namespace ValteTo
{
    /// <summary>
    /// Plain panel used to cover parts of a form.
    /// </summary>
    public class FentetorTPanel : Panel
    {
    }
}
