/*
 * Drives the board's hardware paths: lines from a serial console through
 * ProcessCompPortReceivedData, remote presses appended to the receiver file, and options read from
 * an AppOptions.xml that the tests write. The tests share the board in B and a static count of
 * ButtonPressed events, which Remote uses to wait until its own press has been handled. Tests that
 * change options or open the receiver write the defaults back with no routes and close the
 * Transceiver at their end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ScoreMaster;
using ScoreMaster.Classes;
using ScoreMaster.Forms;
using ScoreMaster.Properties;
using ValteTo;
using Wireless;
using Xunit;

public class HardwareTests
{
    static readonly frmMainBoard B = Board.Get();
    static int seen;
    static string hid;

    /// <summary>
    /// The static constructor subscribes once, so presses are counted for the whole class whichever
    /// test opened the receiver.
    /// </summary>
    static HardwareTests() { Transceiver.ButtonPressed += (s, e) => seen++; }

    static void Set(string field, object value)
    {
        typeof(frmMainBoard).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(B, value);
    }

    static int Active { get { return Options.ActivePlayerId; } }
    /// <summary>
    /// Player scores are read straight from the board's htPlayers dictionary, which is keyed by
    /// player number.
    /// </summary>
    static string Score(int p) { return ((Dictionary<int, PlayerData>)Board.Field(B, "htPlayers"))[p].Score; }
    static List<string> Locked { get { return (List<string>)Board.Field(B, "lockedPlayersList"); } }

    static void StartGame(int players, bool lockout)
    {
        // The start runs inside Answer, so a confirmation box, such as the one for fewer players
        // than a running game, gets Yes.
        Board.Answer("frmMessageBox", "btnYes", () =>
        {
            Board.Find<ComboBox>("cmbContestant").SelectedItem = players;
            Board.Find<ComboBox>("cmbResponseTime").SelectedItem = 60;
            Board.Find<CheckBox>("chkbLock").Checked = lockout;
            Board.Call(B, "btnStart_Click", null, EventArgs.Empty);
        });
        // buzzerActive is forced to true after the start.
        Set("buzzerActive", true);
    }

    /// <summary>What the options dialog leaves: AppOptions.xml (defaults with these changes), read back.</summary>
    static void Configure(string routes, params string[] values)
    {
        // The defaults from Resources.AppOptions get the routes put into the empty Routes element.
        // Each name and value pair then replaces that element's text; for example, ("ComPort", a)
        // puts the pty path into ComPort. The values must come in pairs, or values[i + 1] runs
        // past the end.
        string xml = Resources.AppOptions.Replace("<Routes />", "<Routes>" + routes + "</Routes>");
        for (int i = 0; i < values.Length; i += 2)
            xml = Regex.Replace(xml, "<" + values[i] + ">[^<]*<", "<" + values[i] + ">" + values[i + 1] + "<");
        File.WriteAllText(GlobalValues.ConfigPath + "\\AppOptions.xml", xml);
        // PopulateOptionsTable reads the new file back in, so the changed options take effect.
        Board.Call(B, "PopulateOptionsTable");
    }

    /// <summary>A line from the serial console, as its DataReceived handler would pass it on.</summary>
    static void Send(string data) { Board.Call(B, "ProcessCompPortReceivedData", data); Board.Pump(); }

    static void Receiver()
    {
        // A fresh, empty file for each call means no earlier test's presses are read again.
        hid = Path.Combine(Board.Home, "hid" + Guid.NewGuid().ToString("N"));
        File.WriteAllBytes(hid, new byte[0]);
        Environment.SetEnvironmentVariable("SCOREMASTER_HID", hid);
        Environment.SetEnvironmentVariable("SCOREMASTER_HID_OUT", hid + ".out");
        Transceiver.Open();
    }

    static void Remote(int remote, int button)
    {
        // The target is the count before the write plus one, so the pump ends only after this
        // press has raised an event.
        int want = seen + 1;
        // FileShare.ReadWrite lets the append share the file with the Transceiver, which has it
        // open.
        using (var f = new FileStream(hid, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            f.Write(new byte[] { 0, (byte)remote, (byte)button }, 0, 3);
        Board.PumpUntil(() => seen >= want);
    }

    [Fact]
    public void SerialConsoleReadsResetNamesFramesLockAndStandby()
    {
        string a = Path.Combine(Board.Home, "ptyA"), b = Path.Combine(Board.Home, "ptyB");
        // socat links two ptys: the board opens a, and the test reads the console output on b.
        var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b) { UseShellExecute = false });
        // Waits up to 100 × 50 ms = 5 s for the link to appear.
        for (int i = 0; i < 100 && !File.Exists(b); i++) Thread.Sleep(50);
        var console = new SerialPort(b);
        string got;
        try
        {
            console.Open();
            // comPort is cleared before ResetComPort runs with the new ComPort setting.
            Set("comPort", null);
            Receiver();
            Configure("", "EnableSystemControl", "true", "ComPort", a, "BlockWithStandbyImage", "true", "HostRemoteBottom", GlobalValues.LockAllContestants);
            Board.Call(B, "ResetComPort");
            StartGame(4, true);
            Send("2"); Send("Y"); Send("3"); Send("N");
            Remote(30, 5);
            Board.Press(Keys.A); Board.Press(Keys.A);
            // More players mid-game: every name goes to the console again, 11 the last.
            Board.Find<ComboBox>("cmbContestant").SelectedItem = 11;
            // The 500 ms pump lets the frames sent for the new players reach the console before it
            // is read.
            Board.Pump(500);
            got = console.ReadExisting();
        }
        finally
        {
            // The finally block closes the port, writes the defaults back, kills socat and closes
            // the Transceiver even when a step threw.
            var port = (SerialPort)Board.Field(B, "comPort");
            if (port != null) port.Close();
            Set("comPort", null);
            Configure("");
            console.Dispose();
            socat.Kill();
            Transceiver.Close();
        }

        // Every frame is 114 characters: a two-digit player number, its fields, its last flag.
        Assert.Matches(@"^(\d{2}\^.{109}\^[TF])+$", got);

        // Both frames for player 2 share this middle part and differ only in the score and the
        // last four flags.
        const string tail = @"\^16777215~~\^0~{9}\^Comic Sans MS~{37}\^100\^T\^F\^999\^";
        Assert.Matches(@"04\^[^^]{10}\^\+000000\^16777215~~\^0~{9}\^SYNCHNAME~+\^100\^T\^F\^999\^F\^F\^F\^F01\^PLAYER 1~~\^\+000000\^16777215~~\^0~{9}\^RESET~", got);
        Assert.Matches(@"02\^[^^]{10}\^\+000000" + tail + @"F\^F\^F\^T", got);
        Assert.Matches(@"02\^[^^]{10}\^\+\d{6}" + tail + @"T\^F\^F\^F", got);
        Assert.Contains("03^PLAYER 1~~^+000000^16777215~~^0~~~~~~~~~^LOCK~", got);
        Assert.Contains("00^PLAYER 1~~^+000000^16777215~~^0~~~~~~~~~^LOCKALL~", got);
        Assert.Matches(@"11\^[^^]{10}\^\+000000\^16777215~~\^0~{9}\^SYNCHNAME~", got);
        Assert.Matches(@"\^STANDBY~+\^100\^T\^F\^999\^F\^F\^F\^F01\^PLAYER 1~~\^\+000000\^16777215~~\^0~{9}\^RESUME~", got);
    }

    [Fact]
    public void ConsoleNumbersAndCommandsFollowTheGameAndTheActivePlayer()
    {
        var color = Board.Find<Panel>("pnlColor");
        StartGame(4, false);
        // With four players, 7 names no one, so no player becomes active.
        Send("7");
        Assert.Equal(0, Active);
        Send("2");
        Assert.Equal(2, Active);
        // With no active player Y is ignored: the open answer stays open and unscored.
        Options.ActivePlayerId = 0;
        Send("Y");
        Assert.True(frmResponseResult.GetInstance().Visible);
        Options.ActivePlayerId = 2;
        // P closes the answer without scoring, so player 2 stays at 0.
        Send("P");
        Assert.False(frmResponseResult.GetInstance().Visible);
        Assert.Equal("0", Score(2));
        // Colour words from the console set pnlColor's colour.
        Send("RED");
        Assert.Equal(Color.Red, color.BackColor);
        Board.Call(B, "btnEndGame_Click", null, EventArgs.Empty);
        // After the game ends, a number no longer makes a player active, but colour words still
        // work.
        Send("2");
        Assert.Equal(0, Active);
        Send("GREEN");
        Assert.Equal(Color.Green, color.BackColor);
    }

    [Fact]
    public void RemoteBuzzesItsPlayerOrTheOneItIsRoutedTo()
    {
        Receiver();
        Configure("<RouteData><RowId>12</RowId><RingAs>3</RingAs></RouteData>");
        StartGame(4, false);
        // Remote 4's button 1 makes player 4 active, and the receiver's out file must show the
        // command that follows.
        Remote(4, 1);
        Assert.Equal(4, Active);
        Assert.Contains("12 04 01 00 00", File.ReadAllText(hid + ".out"));
        // With TS support and no serial port the skip's score frame goes to the receiver ("04^P").
        Options.TSSupport = true;
        Send("P");
        Options.TSSupport = false;
        Assert.Contains("20 30 34 5E 50", File.ReadAllText(hid + ".out"));
        // The route sends remote 12 to player 3.
        Remote(12, 2);
        Assert.Equal(3, Active);
        // The skip closes player 3's answer before the options are reset.
        Send("P");
        Configure("");
        Transceiver.Close();
    }

    [Fact]
    public void HostRemoteButtonsDoTheActionsSetInTheOptions()
    {
        Receiver();
        // Red correct, Black incorrect, Blue skip, Green buzzers off/on (defaults), Yellow lock all.
        Configure("", "HostRemoteBottom", GlobalValues.LockAllContestants);
        StartGame(4, true);
        // The host's button 1 judges player 1 correct: no one stays active and the score is no
        // longer 0.
        Remote(1, 1); Remote(30, 1);
        Assert.Equal(0, Active);
        Assert.NotEqual("0", Score(1));
        // Under lockout the host's button 2 leaves player 2 as the only locked player.
        Remote(2, 1); Remote(30, 2);
        Assert.Equal(new[] { "2" }, Locked);
        // Button 3 skips, so player 3 stays at 0 and no one is active.
        Remote(3, 1); Remote(30, 3);
        Assert.Equal(0, Active);
        Assert.Equal("0", Score(3));
        // Button 4 turns the buzzers off, so remote 4 cannot make player 4 active.
        Remote(30, 4); Remote(4, 1);
        Assert.Equal(0, Active);
        // Button 4 turns the buzzers back on, and with the bottom button set to lock all, button 5
        // locks all four players.
        Remote(30, 4); Remote(30, 5);
        Assert.Equal(4, Locked.Count);
        Configure("");
        // With the default options, button 5 empties the lock list.
        Remote(30, 5);
        Assert.Empty(Locked);
        // Host rings as 30: outside an answer remote 30 buzzes like a contestant (here routed to 3).
        Configure("<RouteData><RowId>30</RowId><RingAs>3</RingAs></RouteData>", "HostRingAs30", "true");
        Remote(30, 1);
        Assert.Equal(3, Active);
        Remote(30, 3);
        Assert.Equal(0, Active);
        Configure("");
        Transceiver.Close();
    }
}
