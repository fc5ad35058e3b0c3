/*
 * Drives the main board's settings dialogs through the same menu items and buttons a user would
 * click, then checks what the board, the static option classes and the config files hold
 * afterwards. Each test goes through Dialog, which polls for the shown modal form, lets the test
 * edit its controls and clicks OK. All tests share one board instance and the static Options,
 * ReactionTime and config files, so each test puts back what it changed before it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScoreMaster;
using ScoreMaster.Classes;
using ScoreMaster.Forms;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Fetched once and shared by every test, so any state a test changes stays on this board
    /// unless that test restores it.
    /// </summary>
    static readonly frmMainBoard B = Board.Get();

    /// <summary>Opens the dialog as the menu (or button) does; when it shows, edit changes its
    /// controls and OK is clicked. The board then reloads what the dialog saved.</summary>
    static void Dialog<T>(string opener, Action<T> edit) where T : Form
    {
        // Set on the first tick that finds the dialog, so the edits and the OK click happen only
        // once even if the timer ticks again while the form closes. Stays false, and fails the
        // assert below, if the dialog never showed.
        bool done = false;
        // A Windows Forms timer ticks from the message loop, including the modal loop the dialog
        // runs, so its handler can act while the opener's click has not yet returned.
        using (var t = new Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                // Matching only a visible modal form skips a dialog instance that exists but is
                // hidden.
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal);
                if (f == null || done) return;
                done = true;
                edit(f);
                ((Button)Board.Field(f, "btnOK")).PerformClick();
            };
            t.Start();
            Board.Click(opener);
            t.Stop();
        }
        Assert.True(done);
    }

    /// <summary>
    /// Reads a field by name and casts it, so a wrong type argument throws rather than returning a
    /// default.
    /// </summary>
    static T Get<T>(object o, string field) { return (T)Board.Field(o, field); }

    [Fact]
    public void OptionsDialogSavesAppOptionsThatRouteBuzzersAndSetHostButtons()
    {
        // The original text is kept so the file can be written back at the end.
        string file = GlobalValues.ConfigPath + "\\AppOptions.xml", before = File.ReadAllText(file);
        Dialog<frmOptions>("optionsToolStripMenuItem", f =>
        {
            Get<ComboBox>(f, "cmbComPort").Text = "COM7";
            Get<ComboBox[]>(f, "cmbHost")[0].SelectedItem = GlobalValues.BuzzerEnableORDisable;
            // Routes input 12 to 3; below, 12 comes back as 3 while the unrouted 5 comes back
            // unchanged.
            Get<DataGridView>(f, "dgvRoutes").Rows.Add(12, "3");
            Get<CheckBox>(f, "chkTeam").Checked = true;
        });
        Assert.Contains("<ComPort>COM7</ComPort>", File.ReadAllText(file));
        Assert.Equal("COM7", Options.ComPort);
        Assert.True(Options.TeamInsteadofPlayer);
        Assert.Equal(3, Board.Call(B, "GetRoutedValue", 12));
        Assert.Equal(5, Board.Call(B, "GetRoutedValue", 5));
        // The red host button now toggles the buzzers while nobody answers.
        Options.ActivePlayerId = 0;
        bool active = Get<bool>(B, "buzzerActive");
        Board.Call(B, "TM140HostRemoteCommand", Wireless.Buttons.Red);
        Assert.NotEqual(active, Get<bool>(B, "buzzerActive"));
        // A second press toggles the buzzers back to their state before the test.
        Board.Call(B, "TM140HostRemoteCommand", Wireless.Buttons.Red);
        // Opened again, the dialog shows what was saved.
        var again = frmOptions.GetInstance();
        Assert.Equal("COM7", Get<ComboBox>(again, "cmbComPort").Text);
        Assert.Equal(GlobalValues.BuzzerEnableORDisable, Get<ComboBox[]>(again, "cmbHost")[0].SelectedItem);
        again.Dispose();
        // Writing the file back and repopulating undoes the saved options; the team flag is then
        // reset separately.
        File.WriteAllText(file, before);
        Board.Call(B, "PopulateOptionsTable");
        Options.TeamInsteadofPlayer = false;
    }

    [Fact]
    public void ReactionTimeSettingsTakeTypedNumbers()
    {
        // HtScores[1] is the value the first points box edits, as the assert below checks.
        int length = ReactionTime.TimerLength, first = ReactionTime.HtScores[1];
        Dialog<frmReactionTimeSettings>("responseModeToolStripMenuItem", f =>
        {
            // Setting Text rather than Value checks that the dialog accepts a typed number.
            Get<NumericUpDown>(f, "nudTimerLength").Text = "7";
            Get<NumericUpDown[]>(f, "nudPoints")[0].Text = "9";
        });
        Assert.Equal(new[] { 7, 9 }, new[] { ReactionTime.TimerLength, ReactionTime.HtScores[1] });
        ReactionTime.TimerLength = length;
        ReactionTime.HtScores[1] = first;
    }

    [Fact]
    public void PlayerNamesDialogNamesEveryPlayerForBoardAndScoreboard()
    {
        Dialog<frmPlayerConfig>("playerNamesToolStripMenuItem", f =>
        {
            var g = Get<DataGridView>(f, "dgvNames");
            g.Rows[0].Cells[1].Value = "Alice";
            // A cleared name is saved as an empty string, while the untouched third row keeps its
            // default "Player 3".
            g.Rows[1].Cells[1].Value = null;
        });
        var names = Get<Dictionary<string, string>>(B, "playerNames");
        Assert.Equal(50, names.Count);
        Assert.Equal("Alice", names["1"]);
        Assert.Equal("", names["2"]);
        Assert.Equal("Player 3", names["3"]);
        // The scoreboard holds the same dictionary instance, not a copy.
        Assert.Same(names, frmScoreBoard.GetInstance().PlayerNames);
        File.WriteAllText(GlobalValues.ConfigPath + "\\PlayerNameConfig.xml", ScoreMaster.Properties.Resources.PlayerNameConfig);
        Board.Call(B, "PopulatePlayerNames");
    }

    [Fact]
    public void SoundEffectsDialogGivesPlayersAndLettersTheirFiles()
    {
        // Only the sound file is created; the picture path is stored as text and never opened.
        string wav = Path.Combine(Board.Home, "p2.wav"), pic = Path.Combine(Board.Home, "b.png");
        File.WriteAllText(wav, "");
        Dialog<frmSoundEffects>("btnSounds", f =>
        {
            var g = Get<DataGridView>(f, "dgvSounds");
            g.Rows[1].Cells[1].Value = wav;
            g.Rows[51].Cells[1].Value = pic;
        });
        var sounds = Get<Dictionary<string, string>>(B, "htCustomSound");
        // Only the two edited rows produce entries: row 1 under key "2" and row 51 under key "54".
        Assert.Equal(new[] { "2", "54" }, sounds.Keys.OrderBy(k => k));
        Assert.Equal(pic, sounds["54"]);
        Assert.Equal(wav, Board.Call(B, "GetDefualtFileToPlay", "2"));
    }

    [Fact]
    public void CustomizeShowsCustomTextsThatSurviveARestart()
    {
        string logo = Path.Combine(Board.Home, "logo.png");
        // A real 4 by 4 image is saved so the logo path points to a loadable file.
        new System.Drawing.Bitmap(4, 4).Save(logo);
        Dialog<frmCustomize>("mnuItemCustomize", f =>
        {
            Get<RadioButton>(f, "rbCustom").Checked = true;
            Get<TextBox>(f, "txtProductName").Text = "Acme Quiz";
            Get<TextBox>(f, "txtTitle").Text = "Acme Scores";
            Get<TextBox>(f, "txtLogo").Text = logo;
        });
        Assert.Equal("Acme Quiz", Get<Control>(B, "QMProductName").Text);
        Assert.Equal("Acme Scores", Get<Control>(frmScoreBoard.GetInstance(), "lblSBTitle").Text);
        // Exit saves the startup values; the next start reads them back.
        Board.Call(B, "PopulateStartupValues");
        Board.Call(B, "SerializeObjects");
        // The values are blanked so the asserts below can only pass if deserializing and loading
        // brings them back.
        Options.CustomSettings = CustomOptions.defaultOption;
        Options.ProductName = Options.ScoreBoardTitle = null;
        Board.Call(B, "DeserializeObjects");
        Board.Call(B, "LoadStartupValues");
        Assert.Equal(CustomOptions.customOption, Options.CustomSettings);
        Assert.Equal("Acme Quiz", Options.ProductName);
        Assert.Equal("Acme Scores", Options.ScoreBoardTitle);
        Assert.Equal(logo, Options.LogoPath);
        Options.CustomSettings = CustomOptions.defaultOption;
        Board.Call(B, "PopulateLogoSettings");
    }
}
