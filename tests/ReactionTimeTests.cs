/*
 * Checks the reaction-time mode: a timed run fed by remote presses through the receiver file, and
 * the summary built from recorded responses. Summary forms are found in Application.OpenForms, and
 * when there are several, the TopMost one is the form each test picks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScoreMaster;
using Wireless;
using Xunit;

public class ReactionTimeTests
{
    static frmResponseTimeSummary[] Summaries() { return Application.OpenForms.OfType<frmResponseTimeSummary>().ToArray(); }

    static object[] Rows(frmResponseTimeSummary f, string column)
    {
        // Column values of the summary's table come back in row order.
        return f.DataSource.Rows.Cast<DataRow>().Select(r => r[column]).ToArray();
    }

    static string Average(frmResponseTimeSummary f) { return ((Label)Board.Field(f, "lblAverage")).Text; }

    [Fact]
    public void TimedRunListsFirstPressOfEachRemote()
    {
        var b = Board.Get();
        string hid = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("SCOREMASTER_HID", hid);
        Environment.SetEnvironmentVariable("SCOREMASTER_HID_OUT", hid + ".out");
        Transceiver.Open();
        ReactionTime.ReactionTimeStatus = ReactionTime.AwardPoint = true;
        // Points go by finishing position: 10 for the first remote and 5 for the second.
        ReactionTime.HtScores[1] = 10; ReactionTime.HtScores[2] = 5;
        ReactionTime.StartTimerWithKey = "F";
        ReactionTime.TimerLength = 4;
        // Fewer players than a game left running by another test asks for confirmation.
        Board.Answer("frmMessageBox", "btnYes", () => Board.Find<ComboBox>("cmbContestant").SelectedItem = 4);
        ReactionTime.TurnOnBuzzerLights = true;
        // G is not the start key, so the mode stays off and neither timer starts.
        Board.Call(b, "ExecuteResponseModeOptions", new KeyEventArgs(Keys.G)); // not the start key
        Assert.False(ReactionTime.CurrentStatus || ((Timer)Board.Field(b, "TotalResponseModetimer")).Enabled || ((Timer)Board.Field(b, "timerLightsOn")).Enabled);
        Board.Call(b, "ExecuteResponseModeOptions", new KeyEventArgs(Keys.F));
        Assert.True(ReactionTime.CurrentStatus);
        // Remote 3 presses twice, and only its first press is listed.
        foreach (byte remote in new byte[] { 3, 1, 3 })
        {
            // The 300 ms pump before each press is why the first time must be above 0.2 seconds.
            Board.Pump(300);
            using (var s = new FileStream(hid, FileMode.Append)) s.Write(new byte[] { 0, remote, 1 }, 0, 3);
        }
        // Waits up to 60 × 100 ms = 6 s for a summary to open.
        for (int i = 0; i < 60 && Summaries().Length == 0; i++) Board.Pump(100);
        Transceiver.Close();
        // Clearing the variable and the flags keeps later tests from using this file and this
        // mode.
        Environment.SetEnvironmentVariable("SCOREMASTER_HID", null);
        ReactionTime.ReactionTimeStatus = ReactionTime.TurnOnBuzzerLights = false;
        var shown = Summaries();
        Assert.Equal(2, shown.Length);
        Assert.Equal(new object[] { "3", "1" }, Rows(shown[0], "PlayerId"));
        Assert.Equal(new object[] { "10", "5" }, Rows(shown[0], "Score"));
        var times = Rows(shown[0], "ResponseTime").Cast<double>().ToArray();
        Assert.True(times[0] > 0.2 && times[0] < times[1] && times[1] < 4);
        Assert.Equal(Average(shown[0]), Average(shown[1]));
        // Closing the TopMost summary must close the other one as well.
        shown.Single(f => f.TopMost).Close();
        Assert.Empty(Summaries());
    }

    [Fact]
    public void SummaryKeepsFirstPressesInOrderWithPointsByPositionAndAverage()
    {
        var b = Board.Get();
        // msCount is a private static field, set before each call to give that response's time in
        // milliseconds.
        var ms = typeof(frmMainBoard).GetField("msCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        ReactionTime.AwardPoint = true;
        ReactionTime.HtScores[1] = 7; ReactionTime.HtScores[2] = 4; ReactionTime.HtScores[3] = 1;
        // Player 5 at 1200 ms, 2 at 1500 and 1 at 2100 are kept, but player 5's second press at
        // 1800 is not. The average is (1.2 + 1.5 + 2.1) / 3 = 1.6.
        foreach (var p in new[] { (5, 1200L), (2, 1500L), (5, 1800L), (1, 2100L) })
        {
            ms.SetValue(null, p.Item2);
            Board.Call(b, "RecordMSResponse", p.Item1);
        }
        Board.Call(b, "ShowResponseSummary");
        var f = Summaries().Single(x => x.TopMost);
        Assert.Equal(new object[] { "1", "2", "3" }, Rows(f, "Position"));
        Assert.Equal(new object[] { "5", "2", "1" }, Rows(f, "PlayerId"));
        Assert.Equal(new object[] { "7", "4", "1" }, Rows(f, "Score"));
        Assert.Equal(new object[] { 1.2, 1.5, 2.1 }, Rows(f, "ResponseTime"));
        // Formatting 1.6 the same way as the label keeps the check independent of the culture's
        // decimal mark.
        Assert.Contains(1.6.ToString("0.00") + " s", Average(f));
        f.Close();
        ReactionTime.AwardPoint = false;
        // Only player 4's row appears, so the earlier responses are gone once a summary has been
        // shown; with no points, its score is 0.
        Board.Call(b, "RecordMSResponse", 4);
        Board.Call(b, "ShowResponseSummary");
        f = Summaries().Single(x => x.TopMost);
        Assert.Equal(new object[] { "0" }, Rows(f, "Score"));
        f.Close();
        // With nothing recorded since the last summary, the table is empty and the average is
        // 0.00.
        Board.Call(b, "ShowResponseSummary");
        f = Summaries().Single(x => x.TopMost);
        Assert.Empty(f.DataSource.Rows);
        Assert.Contains(0.0.ToString("0.00") + " s", Average(f));
        f.Close();
    }
}
