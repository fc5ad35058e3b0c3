/*
 * Checks which media file the board picks for a buzz or a letter key and how it plays it, using
 * files made in a fresh temporary folder. Entries go straight into the board's htCustomSound
 * dictionary. Sounds are checked through the command log named by SCOREMASTER_MCI_LOG, clips
 * through the SimplePlayer window in the panel, and pictures through frmImagePreviewer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScoreMaster.Classes;
using ScoreMaster.Forms;
using Xunit;

public class MediaTests
{
    /// <summary>
    /// The folder gets a new GUID each run and is created when the class is first used.
    /// </summary>
    static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sm-media-" + Guid.NewGuid().ToString("N"))).FullName;

    static string Media(string name)
    {
        string path = Path.Combine(Dir, name);
        // A .png gets a real 40 by 20 bitmap, so it can be shown; other types only need to exist.
        if (name.EndsWith(".png")) using (var bmp = new Bitmap(40, 20)) bmp.Save(path);
        else File.WriteAllBytes(path, new byte[16]);
        return path;
    }

    static void Key(Keys k) { Board.Call(Board.Get(), "ExecuteMediaPlay", new KeyEventArgs(k)); Board.Pump(); }

    [Fact]
    public void BuzzAndLetterKeysChooseTheirFile()
    {
        var b = Board.Get();
        var sounds = (Dictionary<string, string>)Board.Field(b, "htCustomSound");
        var pnlMdi = (Panel)Board.Field(b, "pnlMdi");
        string wav = Media("p2.wav"), pic = Media("p3.png"), clip = Media("c.avi"), mp3 = Media("d.mp3"), log = Path.Combine(Dir, "mci.log");
        // Buzz ids are player numbers. Letter keys use the ids these tests pair with them: B 54, C
        // 55, D 56, E 57.
        sounds["2"] = wav; sounds["3"] = pic; sounds["4"] = Path.Combine(Dir, "gone.wav");
        sounds["55"] = clip; sounds["56"] = mp3; sounds["57"] = Path.Combine(Dir, "gone.mp3");
        Func<string, object> file = id => Board.Call(b, "GetDefualtFileToPlay", id);
        Assert.Equal(wav, file("2"));
        // The ding lies beside the program; under the test host it is missing, and then nothing plays.
        string ding = File.Exists(GlobalValues.DingSound) ? GlobalValues.DingSound : "";
        // A picture, a missing file and an id with no entry all get the ding, or "" when the ding
        // is missing.
        Assert.Equal(new[] { ding }, new[] { file("3"), file("4"), file("7") }.Distinct());
        // An id with no entry in the letter range gets "" and never the ding.
        Assert.Equal("", file("51"));

        Environment.SetEnvironmentVariable("SCOREMASTER_MCI_LOG", log);
        Board.Call(b, "PlayFile", wav);
        Key(Keys.D);
        Key(Keys.E);
        // The log is read from its first open line. Playing the wav opens and plays it, D closes
        // it and plays the mp3, and E, whose file is missing, adds nothing.
        Assert.Equal(new[] { "open \"" + wav + "\" type mpegvideo alias MediaFile => 0", "play MediaFile => 0",
            "close MediaFile => 0", "open \"" + mp3 + "\" type mpegvideo alias MediaFile => 0", "play MediaFile => 0" },
            File.ReadAllLines(log).SkipWhile(l => !l.StartsWith("open")));

        Key(Keys.C);
        // Last picks the newest player window if the panel holds more than one.
        var player = pnlMdi.Controls.OfType<SimplePlayer.MainWindow>().Last();
        Assert.Equal(clip, player.FileName);
        player.Close();
    }

    [Fact]
    public void LetterPictureShowsInThePreviewer()
    {
        var b = Board.Get();
        string pic = Media("b.png");
        ((Dictionary<string, string>)Board.Field(b, "htCustomSound"))["54"] = pic;
        Key(Keys.B);
        var shown = Application.OpenForms.OfType<frmImagePreviewer>().ToList();
        // One previewer sits in the panel, and a second opens only with a secondary screen
        // attached; each shows the file and closes by itself.
        Assert.Equal(GlobalValues.SecondaryAttached ? 2 : 1, shown.Count);
        var inPanel = Assert.Single(shown, f => f.Parent == Board.Field(b, "pnlMdi"));
        foreach (var f in shown)
        {
            var viewer = (ValteTo.UCImageViewer)Board.Field(f, "ucImageViewer");
            Assert.Equal(pic, viewer.ImageLocation);
            Assert.True(f.AutoClose);
        }
        foreach (var f in shown) f.Close();
    }
}
