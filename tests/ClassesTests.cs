/*
 * Checks the XML documents shipped as resources and the settings classes they fill. Each default
 * document must deserialize and serialize back to stable text, and the entries the program reads
 * unchecked must be present. Colours and fonts must survive a trip through XML, and every sound
 * file the program plays must be copied next to the test binaries. Write, Read and RoundTrip are
 * the shared serializer helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ScoreMaster.Classes;
using ScoreMaster.Properties;
using Xunit;

public class ClassesTests
{
    static string Write<T>(T o) { var w = new StringWriter(); new XmlSerializer(typeof(T)).Serialize(w, o); return w.ToString(); }
    static T Read<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    /// <summary>
    /// The second serialization is compared with the first, not with the input, so whitespace and
    /// defaults that the input writes differently do not fail the test; the object returned is read
    /// from that normalized text.
    /// </summary>
    static T RoundTrip<T>(string xml) { var a = Write(Read<T>(xml)); Assert.Equal(a, Write(Read<T>(a))); return Read<T>(a); }

    [Fact]
    public void DefaultDocumentsDeserializeAndRoundTrip()
    {
        RoundTrip<List<SoundData>>(Resources.SoundData);
        Assert.Equal(CustomOptions.defaultOption, RoundTrip<StartupValues>(Resources.StartupValues).CustomSettings);
        // The name lookups throw for a player number 1-50 without an entry.
        var names = RoundTrip<List<PlayerNameConfig>>(Resources.PlayerNameConfig);
        // Sorting and comparing with 1..50 fails on a gap, on a duplicate or on any number outside
        // that range.
        Assert.Equal(Enumerable.Range(1, 50), names.Select(n => n.RowId).OrderBy(i => i));
        // The player question screen reads these four colour keys without a check.
        var colors = RoundTrip<AppOptions>(Resources.AppOptions).ColorValues;
        // Single throws when a key has no entry or has more than one, so both cases fail the test
        // as well as a missing font.
        foreach (int key in Enum.GetValues(typeof(Helpers.HoldTimeFrmItemsKeys)))
            Assert.NotNull(colors.Single(c => c.FormId == key).MyFont.FontValue);
    }

    [Fact]
    public void FormColourAndFontSurviveXml()
    {
        var c = new FormColor { FormId = 7, StartColor = Color.FromArgb(12, 34, 56), EndColor = Color.Gold };
        c.MyFont.FontValue = new Font(FontFamily.GenericSerif, 14F, FontStyle.Italic);
        var r = Read<FormColor>(Write(c));
        // ToArgb compares the channels only. Colour equality also weighs whether a colour is
        // named, which the Gold check below relies on to show that the known name survives.
        Assert.Equal(c.StartColor.ToArgb(), r.StartColor.ToArgb());
        Assert.Equal(Color.Gold, r.EndColor);
        Assert.Equal(c.MyFont.FontValue.FontFamily.Name, r.MyFont.FontValue.FontFamily.Name);
        Assert.Equal(14F, r.MyFont.FontValue.Size);
        Assert.Equal(FontStyle.Italic, r.MyFont.FontValue.Style);
    }

    [Fact]
    public void SoundsPlayedBySoundPlayerAreShipped()
    {
        // A missing file played by System.Media.SoundPlayer ends the Mono process.
        foreach (var f in new[] { GlobalValues.CorrectSound, GlobalValues.InCorrectSound, GlobalValues.XcorrectSound, GlobalValues.XinCorrectSound, GlobalValues.DingSound })
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound Effects", Path.GetFileName(f))), f);
    }
}
