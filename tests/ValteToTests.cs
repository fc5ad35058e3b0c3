/*
 * Unit tests for ValteTo controls, each created directly without the main program. They cover the
 * score changer's digit arrows, the scoreboard's card grid as it grows and shrinks, a card's blink
 * timer, the image viewer's fitting, and the PlayerData score comparer. F reads any instance field
 * by name through reflection, so the tests can reach private buttons, labels and timers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ValteTo;
using Xunit;

public class ValteToTests
{
    /// <summary>
    /// Looks the field up on the runtime type only, and a wrong name gives a null FieldInfo and a
    /// NullReferenceException.
    /// </summary>
    static T F<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

    [Fact]
    public void ScoreChangerArrowsStepDigitsWithinRangeAfterPlayerSet()
    {
        var sc = new UCScoreChanger();
        int raised = 0;
        sc.OnScoreChange += (s, e) => { Assert.Same(sc, e.CurrentControl); raised++; };
        Action<string> click = n => F<Button>(sc, n).PerformClick();
        // Before PlayerId is set the arrows change nothing and raise no event, so the count is
        // still zero.
        click("btnUp3");
        Assert.Equal("0", sc.CurrentScore);
        sc.PlayerId = "4";
        // Each arrow adds or subtracts a power of ten by its digit position: 0 + 1000 + 1 + 1 - 10
        // = 992.
        click("btnUp4"); click("btnUp1"); click("btnUp1"); click("btnDn2");
        Assert.Equal("992", sc.CurrentScore);
        Assert.Equal(4, raised);
        string digits = "";
        // Reads the six digit labels from most to least significant; the unused high places stay
        // empty.
        for (int i = 6; i >= 1; i--) digits += "[" + F<Label>(sc, "txtNum" + i).Text + "]";
        Assert.Equal("[][][][9][9][2]", digits);
        // 999998 rises to the maximum 999999 and raises the fifth event; the next up click and the
        // down click at -99999 are clamped and raise none.
        sc.CurrentScore = "999998"; click("btnUp1"); click("btnUp1");
        Assert.Equal("999999", sc.CurrentScore);
        sc.CurrentScore = "-99999"; click("btnDn1");
        Assert.Equal("-99999", sc.CurrentScore);
        Assert.Equal("-", F<Label>(sc, "txtNum6").Text);
        Assert.Equal(5, raised);
    }

    [Fact]
    public void ScoreBoardGridKeepsCardsWhenGrowingAndDropsHighestWhenShrinking()
    {
        var sb = new UCScoreBoard();
        var grid = F<TableLayoutPanel>(sb, "tblPnlPocketContainer");
        // Seven cards are laid out on a 3 by 3 grid.
        sb.TotalCards = 7;
        Assert.Equal(new[] { 3, 3 }, new[] { grid.RowCount, grid.ColumnCount });
        Assert.Single(F<TableLayoutPanel>(sb, "tblLastRow").Controls);
        UCCard third = sb.GetCardById("3");
        third.Score = "42";
        // Growing to 11 cards widens the grid to 3 by 4 and keeps the existing card objects with
        // their scores.
        sb.AddupMorePlayers(4);
        Assert.Equal(new[] { 3, 4 }, new[] { grid.RowCount, grid.ColumnCount });
        Assert.Same(third, sb.GetCardById("3"));
        Assert.Equal("42", sb.GetCardById("3").Score);
        Assert.NotNull(sb.GetCardById("11"));
        // Shrinking by three removes the highest ids 9 to 11, leaving 8 cards on a 3 by 3 grid.
        sb.AddupMorePlayers(-3);
        Assert.Equal(8, sb.Ht.Count);
        Assert.Null(sb.GetCardById("9"));
        Assert.NotNull(sb.GetCardById("8"));
        Assert.Equal(new[] { 3, 3 }, new[] { grid.RowCount, grid.ColumnCount });
        sb.TotalCards = 43;
        Assert.Equal(new[] { 8, 6 }, new[] { grid.RowCount, grid.ColumnCount });
    }

    [Fact]
    public void CardBlinkTogglesColoursOnTimerTick()
    {
        new UCCard().HighlightHighest(false); // no blink frequency set: stopping still works
        var card = new UCCard { StartColor = Color.Red, EndColor = Color.Blue, BlinkFrequency = 10 };
        Color old = card.txtContent.StartColor, oldEnd = card.txtContent.EndColor;
        card.HighlightHighest(true);
        // Pumps messages for up to three seconds so the card's timer can tick on this thread, and
        // reports whether the colour was reached.
        Func<Color, bool> waitFor = c =>
        {
            var until = DateTime.Now.AddSeconds(3);
            while (card.txtContent.StartColor != c && DateTime.Now < until) Application.DoEvents();
            return card.txtContent.StartColor == c;
        };
        // One tick switches to the card's start and end colours, and the next tick restores the
        // originals.
        Assert.True(waitFor(Color.Red));
        Assert.Equal(Color.Blue, card.txtContent.EndColor);
        Assert.True(waitFor(old));
        Assert.Equal(oldEnd, card.txtContent.EndColor);
        card.HighlightHighest(false);
        Assert.False(F<Timer>(card, "timer1").Enabled);
    }

    [Fact]
    public void ImageViewerFitsImageKeepingAspect()
    {
        string file = Path.Combine(Path.GetTempPath(), "valteto_800x600.png");
        using (var bmp = new Bitmap(800, 600)) bmp.Save(file);
        var v = new UCImageViewer();
        // 800 by 600 scaled into 200 by 200 uses factor 0.25, giving 200 by 150.
        v.LoadImage(file, 200, 200);
        Assert.Equal(new Size(200, 150), v.Image.Size);
        File.Delete(file);
    }

    [Fact]
    public void ComparePlayerScoreSortsHighestFirstNumerically()
    {
        var list = new List<PlayerData>();
        foreach (string s in new[] { "9", "-2", "10" }) list.Add(new PlayerData { PlayerId = "p" + s, Score = s });
        // Sorting compares scores as numbers, highest first, so "10" comes before "9" even though
        // a text sort would put "9" first.
        list.Sort(PlayerData.ComparePlayerScore);
        Assert.Equal(new[] { "10", "9", "-2" }, list.ConvertAll(p => p.Score));
    }
}
