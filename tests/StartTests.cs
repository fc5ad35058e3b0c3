using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ScoreMaster;
using ScoreMaster.Classes;
using ScoreMaster.Properties;
using Xunit;

public class StartTests
{
    static string Xml(string text) { var d = new XmlDocument(); d.LoadXml(text); return d.OuterXml; }

    [Fact]
    public void StartWritesMissingConfigFromDefaultsAndStaysInDemo()
    {
        Assert.True(Board.Get().Visible);
        Assert.StartsWith(Board.Home, GlobalValues.ConfigPath);
        foreach (var r in new[] { "AppOptions", "PlayerNameConfig", "SoundData", "StartupValues" })
            Assert.Equal(Xml((string)typeof(Resources).GetProperty(r).GetValue(null)), Xml(Board.Written[r + ".xml"]));
        bool two = Screen.AllScreens.Length > 1;
        Assert.Equal(new object[] { 50, 1, GlobalValues.HOSTREMOTECORRECT, two ? System.Drawing.Color.Tomato : System.Drawing.Color.Gold }, Board.FirstRead);
        Assert.True(Board.HelpShown);
        var program = typeof(frmMainBoard).Assembly.GetType("ScoreMaster.Program");
        Assert.False((bool)Board.Field(program, "Registered"));
        Assert.True(((Timer)Board.Field(program, "tmrDemoSplash")).Enabled);
        Assert.Equal(Screen.AllScreens.Length > 1, frmScoreBoard.GetInstance().Visible);
    }

    [Fact]
    public void ChoicesSavedOnCloseComeBackAtNextStart()
    {
        var b = Board.Get();
        var combos = new[] { "cmbContestant", "cmbGameLength", "cmbResponseTime", "cmbWinningScore", "cbxScoreValue" }.Select(Board.Find<ComboBox>).ToArray();
        var chosen = new object[] { 7, 15, 20, 9, 4 };
        Board.Answer("frmMessageBox", "btnYes", () =>
        {
            for (int i = 0; i < 5; i++) combos[i].SelectedItem = chosen[i];
            Board.Find<CheckBox>("chkbLock").Checked = true;
            Board.Click("txtNo");
        });
        // What the window's FormClosing does before it ends the application.
        Board.Call(b, "PopulateStartupValues");
        Assert.True((bool)Board.Call(b, "SerializeObjects"));
        Assert.Contains("<ContestantIndex>5</ContestantIndex>", File.ReadAllText(GlobalValues.ConfigPath + "\\StartupValues.xml"));
        Board.Answer("frmMessageBox", "btnYes", () =>
        {
            foreach (var c in combos) c.SelectedIndex = 0;
            Board.Find<CheckBox>("chkbLock").Checked = false;
            Board.Click("txtYes");
        });
        // What the board's construction does at the next start.
        Assert.True((bool)Board.Call(b, "DeserializeObjects"));
        Board.Call(b, "LoadStartupValues");
        Assert.Equal(chosen, combos.Select(c => c.SelectedItem));
        Assert.True(Board.Find<CheckBox>("chkbLock").Checked);
        Assert.True(Board.Find<gLabel.gLabel>("txtNo").GlowState);
    }

    [Fact]
    public void FailureDuringStartIsWrittenToTheExceptionDirectory()
    {
        // A repeated player number in the name file makes the board's construction throw inside
        // Program.Main, which logs it, opens its error dialog and would then end with Exit(-1).
        Assert.Contains("ArgumentException", FailedStart("PlayerNameConfig.xml", f => File.WriteAllText(f, Resources.PlayerNameConfig.Replace("<RowId>2<", "<RowId>1<")), "CriticalException"));
        // A folder where the board's load writes a missing config file fails the licence
        // framework's start, after the board is gone: logged, and its dialog shown all the same.
        Assert.Contains("frmMainBoard", FailedStart("SoundData.xml", f => Directory.CreateDirectory(f), "Exception"));
    }

    /// <summary>Starts the program with one config file damaged; asserts that the start wrote its
    /// exception file into the exception directory and then waited on its error dialog, and
    /// returns what the file says.</summary>
    static string FailedStart(string file, Action<string> damage, string kind)
    {
        string home = Path.Combine(Path.GetTempPath(), "sm-fail-" + Guid.NewGuid().ToString("N")), up = AppDomain.CurrentDomain.BaseDirectory;
        Directory.CreateDirectory(Path.Combine(home, ".config"));
        damage(Path.Combine(home, ".config", "ScoreMaster") + "\\" + file);
        while (!Directory.Exists(Path.Combine(up, "stubs", "path"))) up = Path.GetDirectoryName(up);
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScoreMaster.exe") + "\"") { UseShellExecute = false };
        psi.EnvironmentVariables["HOME"] = home;
        psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
        psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, ".local", "share");
        // A receiver that another test left configured would greet this start with a dialog.
        psi.EnvironmentVariables.Remove("SCOREMASTER_HID");
        psi.EnvironmentVariables["PATH"] = Path.Combine(up, "stubs", "path") + ":" + Environment.GetEnvironmentVariable("PATH");
        string log = null;
        bool waiting;
        using (var p = Process.Start(psi))
        {
            for (int i = 0; i < 600 && log == null; i++, System.Threading.Thread.Sleep(100))
                log = Directory.GetFiles(home, kind + " - *.txt", SearchOption.AllDirectories).FirstOrDefault();
            waiting = !p.WaitForExit(2000);
            if (!p.HasExited) p.Kill();
        }
        Assert.Equal("Exceptions", Path.GetFileName(Path.GetDirectoryName(log)));
        Assert.True(waiting);
        string text = File.ReadAllText(log);
        Directory.Delete(home, true);
        return text;
    }
}
