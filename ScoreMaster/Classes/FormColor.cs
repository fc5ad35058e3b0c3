using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace ScoreMaster.Classes
{
    /// <summary>
    /// Colours and font of one item of a form (FormId is the item key). Color and Font are not
    /// XML-serializable, so they are written as text: colours as HTML names ("Gold", "#0C2238"),
    /// the font in FontConverter's invariant form ("Arial, 12pt, style=Bold").
    /// </summary>
    public class FormColor
    {
        public FormColor()
        {
            MyFont = new XmlFont();
        }

        public int FormId { get; set; }

        [XmlIgnore]
        public Color StartColor { get; set; }

        [XmlIgnore]
        public Color EndColor { get; set; }

        [XmlElement("StartColor")]
        public string StartColorHtml
        {
            get { return ColorTranslator.ToHtml(StartColor); }
            set { StartColor = ColorTranslator.FromHtml(value); }
        }

        [XmlElement("EndColor")]
        public string EndColorHtml
        {
            get { return ColorTranslator.ToHtml(EndColor); }
            set { EndColor = ColorTranslator.FromHtml(value); }
        }

        public XmlFont MyFont { get; set; }
    }

    /// <summary>
    /// A Font kept in XML as its invariant string.
    /// </summary>
    public class XmlFont
    {
        [XmlIgnore]
        public Font FontValue { get; set; }

        [XmlText]
        public string FontText
        {
            get { return FontValue == null ? null : TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(FontValue); }
            set { FontValue = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(value); }
        }
    }
}
