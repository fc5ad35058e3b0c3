/*
 * Drives the main board through whole games as a user would, then checks the score changers, the
 * cards on the score board form, the answer popup and what the board's panel shows. Start first
 * ends any game still running, and Dispose ends the current game and puts back the option flags
 * that single tests change. Small helpers find controls by name, press keys, click buttons and
 * call timer handlers directly, so no test waits for real time to pass.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScoreMaster;
using ScoreMaster.Classes;
using ScoreMaster.Forms;
using ScoreMaster.Properties;
using ValteTo;
using Xunit;

public class GameTests : IDisposable
{
    readonly frmMainBoard b = Board.Get();
    /// <summary>
    /// Field initializers run before the constructor body, so this keeps the user's own setting
    /// from before the constructor forces animations off, and Dispose restores it.
    /// </summary>
    readonly bool animationsOff = Options.TurnOffAnimations;

    // Static pictures instead of animations unless a test says otherwise: no waits at the game's end.
    public GameTests() { Options.TurnOffAnimations = true; }

    /// <summary>
    /// Ends the game before restoring the animation flag, then clears the tie-winner and stand-by
    /// options that single tests switch on, so every test starts with both off.
    /// </summary>
    public void Dispose()
    {
        End();
        Options.TurnOffAnimations = animationsOff;
        Options.EnableTieWinner = Options.BlockWithStandbyImage = false;
    }

    static Control Ctl(string name) => Board.Find<Control>(name);
    static ComboBox Combo(string name) => Board.Find<ComboBox>(name);
    /// <summary>
    /// Score changers are named by player number, and a player on another page or not in the game
    /// gives null, which the paging and removal tests assert.
    /// </summary>
    static UCScoreChanger Changer(int id) => Board.Find<UCScoreChanger>(id.ToString());
    /// <summary>
    /// Cards live on the separate score board form, so they are looked up under that form's
    /// instance rather than on the main board.
    /// </summary>
    static UCScoreBoard Cards => Board.Find<UCScoreBoard>(frmScoreBoard.GetInstance(), "ucScoreBoard");
    static UCCard Card(int id) => Cards.GetCardById(id.ToString());
    static Control Mdi => Ctl("pnlMdi");
    /// <summary>
    /// The popup is hosted in the board's panel; disposed popups are passed over, and null means no
    /// popup is open.
    /// </summary>
    static frmResponseResult Popup => Mdi.Controls.OfType<frmResponseResult>().FirstOrDefault(f => !f.IsDisposed);
    static string No => Board.Find<Control>(Popup, "txtPlayerNo").Text;
    // What the board's panel shows: the animation or the static picture.
    static string Shown => (Board.Find<Control>(Mdi, "lblAnimation") ?? Board.Find<Control>(Mdi, "lblPicture"))?.Text;
    /// <summary>
    /// The main board and the score board show the remaining time in differently named controls,
    /// and the clock tests compare both.
    /// </summary>
    static string Clock(Form f) => Board.Find<Control>(f, f is frmMainBoard ? "txtTimeCount" : "lblGameTime").Text;

    static void Arrow(int id, string button) => ((Button)Board.Find<Control>(Changer(id), button)).PerformClick();
    static void Judge(RESPONSE r) => frmResponseResult.GetInstance().PerformAnswerOption(r);
    // The popup's countdown runs out.
    static void TimeOut()
    {
        var p = Popup;
        // The ticks stop as soon as the popup is disposed. The buzz test asserts at most 5 seconds
        // left with the response time Start picks, so ten ticks are enough.
        for (int t = 0; t < 10 && !p.IsDisposed; t++) Board.Call(p, "tmrCountDown_Tick", p, EventArgs.Empty);
    }
    /// <summary>
    /// Presses the digit key for the player's last digit: player 10 gives D0 and player 3 gives D3.
    /// </summary>
    static void Buzz(int id) => Board.Press((Keys)((int)Keys.D0 + id % 10));
    /// <summary>
    /// One call counts the game clock down by one second, as 2:00 becoming 01:59 shows.
    /// </summary>
    static void Tick() => Board.Call(Board.Get(), "timerGameLength_Tick", null, EventArgs.Empty);

    static void End()
    {
        // With the Start button visible no game runs, so there is nothing to end.
        if (Ctl("btnStart").Visible) return;
        // A flash still running is waited out, but the wait is capped at 200 pumps so a flash that
        // never stops cannot hang the test.
        for (int i = 0; i < 200 && GlobalValues.FlashRunning; i++) Board.Pump();
        Board.Click("btnEndGame");
    }

    /// <summary>
    /// Every start option is set each time, including the ones a test leaves at their defaults, so
    /// settings from an earlier game do not carry over. Minutes and winning are list indexes, while
    /// players and value are list items.
    /// </summary>
    static void Start(int players, int minutes = 0, int value = 1, int winning = 0, bool lockout = false)
    {
        End();
        Combo("cmbContestant").SelectedItem = players;
        Combo("cmbGameLength").SelectedIndex = minutes;
        Combo("cmbResponseTime").SelectedIndex = 0;
        Combo("cbxScoreValue").SelectedItem = value;
        Combo("cmbWinningScore").SelectedIndex = winning;
        Board.Find<CheckBox>("chkbLock").Checked = lockout;
        Board.Click("txtYes");
        Board.Click("btnStart");
    }

    [Fact]
    public void StartMakesScoreChangersPagesCardsAndClock()
    {
        // Game length index 2 shows as 2:00 on both clocks.
        Start(4, minutes: 2);
        Assert.False(Ctl("btnStart").Visible);
        Assert.Equal(new[] { "1", "2", "3", "4" }, Ctl("tblScorePanel").Controls.OfType<UCScoreChanger>().Select(c => c.PlayerId).OrderBy(s => s));
        // Four players fit on one page, so Next stays hidden; twelve players show it.
        Assert.False(Ctl("btnNext").Visible);
        Assert.Equal(new[] { "1", "2", "3", "4" }, Cards.Ht.Keys.OrderBy(s => s));
        Assert.Equal("Player 4", Board.Find<Control>(Card(4), "txtHeader").Text);
        Assert.Equal("2:00", Clock(b));
        Assert.Equal("2:00", Clock(frmScoreBoard.GetInstance()));
    }

    [Fact]
    public void BuzzByKeyOrButtonThenCorrectAddsAndIncorrectDeductsOnlyWhenYes()
    {
        // Ten players let the 0 key reach player 10, and score value 3 makes each judged answer
        // move the score by 3.
        Start(10, value: 3);
        Buzz(10);
        Assert.Equal("10", No);
        Assert.Equal("Player 10", Board.Find<Control>(Popup, "lblPlayerName").Text);
        Assert.InRange(int.Parse(Board.Find<Control>(Popup, "lblTimeLeft").Text), 1, 5);
        // The player question window is checked only when a secondary screen is attached.
        if (GlobalValues.SecondaryAttached) Assert.True(frmPlayerQuestion.GetInstance().Visible);
        Judge(RESPONSE.SKIP);
        Assert.Equal("0", Changer(10).CurrentScore);
        Buzz(3);
        Judge(RESPONSE.CORRECT);
        Assert.Equal("3", Changer(3).CurrentScore);
        Assert.Equal("3", Card(3).Score);
        ((Button)Board.Find<Control>(Changer(7), "btnPlayer")).PerformClick();
        Assert.Equal("7", No);
        // Start clicked txtYes, so this wrong answer takes 3 points away: 0 − 3 = −3.
        Judge(RESPONSE.INCORRECT);
        Assert.Equal("-3", Card(7).Score);
        // After txtNo a wrong answer leaves player 7 at −3, so no points are deducted.
        Board.Click("txtNo");
        Buzz(7);
        Judge(RESPONSE.INCORRECT);
        Assert.Equal("-3", Changer(7).CurrentScore);
    }

    [Fact]
    public void TimeOutCountsAsTheChosenAnswer()
    {
        Start(3);
        // Index 0 gives 0 − 1 = −1, index 1 leaves −1, and index 2 gives −1 + 1 = 0.
        int[] change = { -1, 0, 1 }; // Incorrect, Skip, Correct
        for (int i = 0; i < 3; i++)
        {
            Combo("cbxOnResponseTimeout").SelectedIndex = i;
            Assert.Equal(i, Settings.Default.onTimeOut);
            int before = int.Parse(Changer(2).CurrentScore);
            Buzz(2);
            TimeOut();
            Assert.Equal(before + change[i], int.Parse(Changer(2).CurrentScore));
        }
        // The choice is stored in Settings.Default, so it is put back to index 0 for later tests.
        Combo("cbxOnResponseTimeout").SelectedIndex = 0;
    }

    [Fact]
    public void ArrowButtonsChangeTheScoreWithinItsRange()
    {
        Start(2);
        // btnUp3 takes the score from 0 to 100, and btnDn6 then gives 100 − 100000 = −99900.
        Arrow(1, "btnUp3");
        Assert.Equal("100", Card(1).Score);
        Arrow(1, "btnDn6");
        Assert.Equal("-99900", Changer(1).CurrentScore);
        Arrow(1, "btnDn4"); // below -99999: refused
        Assert.Equal("-99900", Changer(1).CurrentScore);
    }

    [Fact]
    public void LockoutLocksWrongPlayersCtrlDigitTogglesCtrlUUnlocksAll()
    {
        Start(3, lockout: true);
        Assert.True(Ctl("pbxLock").Visible);
        // With three players, neither Ctrl+NumPad5 nor Ctrl+D4 names a player, so the lock list
        // stays empty.
        Board.Press(Keys.NumPad5, ctrl: true); // no such player: nothing to lock
        Board.Press(Keys.D4, ctrl: true);
        Assert.Empty((System.Collections.Generic.List<string>)Board.Field(b, "lockedPlayersList"));
        Buzz(1);
        Judge(RESPONSE.INCORRECT);
        // Under lockout a wrong answer locks the player, and the locked player's next buzz opens
        // no popup.
        Assert.True(Changer(1).CurrentLockStatus);
        Buzz(1);
        Assert.Null(Popup);
        // The first Ctrl+2 locks player 2 and the second Ctrl+2 frees the player again.
        Board.Press(Keys.D2, ctrl: true);
        Buzz(2);
        Assert.Null(Popup);
        Board.Press(Keys.D2, ctrl: true);
        Assert.False(Changer(2).CurrentLockStatus);
        // Ctrl+U frees every player, including player 1, who was locked by the wrong answer.
        Board.Press(Keys.U, ctrl: true);
        Assert.False(Changer(1).CurrentLockStatus);
        // The last free player answering wrong unlocks everyone.
        Board.Press(Keys.D2, ctrl: true);
        Board.Press(Keys.D3, ctrl: true);
        Buzz(1);
        Judge(RESPONSE.INCORRECT);
        Assert.DoesNotContain(new[] { 1, 2, 3 }, i => Changer(i).CurrentLockStatus);
        // So does the last free player's timing out.
        Board.Press(Keys.D2, ctrl: true);
        Board.Press(Keys.D3, ctrl: true);
        Buzz(1);
        TimeOut();
        Assert.DoesNotContain(new[] { 1, 2, 3 }, i => Changer(i).CurrentLockStatus);
    }

    [Fact]
    public void ClockCountsDownPausesResetsOnConfirmAndEndsTheGameAtZero()
    {
        Start(2, minutes: 2);
        // Pausing renames the button and stops the timer, but Tick calls the handler directly, so
        // the clock still moves.
        Board.Click("btnPause");
        Assert.Equal("UnPause", Ctl("btnPause").Text);
        Assert.False(((Timer)Board.Field(b, "timerGameLength")).Enabled);
        Tick();
        Assert.Equal("01:59", Clock(b));
        Assert.Equal("01:59", Clock(frmScoreBoard.GetInstance()));
        // Changing the length mid-game asks first, and Yes resets both clocks to index 1, 1:00.
        Assert.True(Board.Answer("frmMessageBox", "btnYes", () => Combo("cmbGameLength").SelectedIndex = 1));
        Assert.Equal("1:00", Clock(b));
        // One point for player 2 makes a single winner when the clock runs out.
        Arrow(2, "btnUp1");
        // Fifty-nine ticks from 1:00 leave 00:01, so the next tick reaches zero.
        for (int i = 0; i < 59; i++) Tick();
        Assert.Equal("00:01", Clock(b));
        Assert.True(Options.GameStarted);
        Tick(); // shows 00:00 and declares the winner
        Assert.False(Options.GameStarted);
        Assert.Equal("", Clock(b));
        Assert.Equal("WINNER\nPlayer 2", Shown);
        // A running clock is extended without a question; a length below the extended one asks.
        Start(2, minutes: 2);
        // Index 4 lengthens the running two-minute game without a box, and index 3, below the new
        // length, asks and then shows 3:00.
        Assert.False(Board.Answer("frmMessageBox", "btnYes", () => Combo("cmbGameLength").SelectedIndex = 4));
        Assert.True(Board.Answer("frmMessageBox", "btnYes", () => Combo("cmbGameLength").SelectedIndex = 3));
        Assert.Equal("3:00", Clock(b));
    }

    [Fact]
    public void EndGameShowsTheHighestScoreOrATie()
    {
        Start(3);
        // The test asserts that player 2's btnUp2 beats player 1's btnUp1, and the end screen is
        // checked once with animations on.
        Arrow(2, "btnUp2");
        Arrow(1, "btnUp1");
        Options.TurnOffAnimations = false;
        Board.Click("btnEndGame");
        Assert.True(Ctl("btnStart").Visible);
        Assert.Equal("WINNER\nPlayer 2", Shown);
        Options.TurnOffAnimations = true;
        Start(3);
        // Players 1 and 3 end level, so the panel reports a tie.
        Arrow(1, "btnUp1");
        Arrow(3, "btnUp1");
        Board.Click("btnEndGame");
        Assert.Equal("TIE", Shown);
    }

    [Fact]
    public void WinningScoreBreaksTiesByWhoReachedItFirstOrEndsTheGameAtOnce()
    {
        Options.EnableTieWinner = true;
        Start(3, winning: 1);
        // With tie winners on, player 3 reached the winning score before player 1 and wins the
        // level game.
        Arrow(3, "btnUp1");
        Arrow(1, "btnUp1");
        Board.Click("btnEndGame");
        Assert.Equal("WINNER\nPlayer 3", Shown);
        Options.EnableTieWinner = false;
        // With tie winners off and score value 2, one correct answer ends the game at once.
        Start(3, value: 2, winning: 2);
        Buzz(1);
        Judge(RESPONSE.CORRECT);
        Assert.False(Options.GameStarted);
        Assert.Equal("WINNER\nPlayer 1", Shown);
    }

    [Fact]
    public void TwelvePlayersPageByTenAndBuzzByTypedNumber()
    {
        Start(12);
        Assert.True(Ctl("btnNext").Visible && Ctl("btnPrevious").Visible && Ctl("txtPlayerId").Visible);
        // Player 11 is not on the first page, so one page holds ten players.
        Assert.Null(Changer(11));
        Board.Click("btnNext");
        Assert.NotNull(Changer(12));
        Assert.Null(Changer(1));
        Board.Click("btnPrevious");
        Assert.NotNull(Changer(1));
        // Above ten players the digit keys open no popup, and buzzing goes through the typed
        // number and Return instead.
        Buzz(3); // number keys are off above ten players
        Assert.Null(Popup);
        var id = Board.Find<TextBox>("txtPlayerId");
        id.Text = "12";
        Board.Call(b, "txtPlayerId_KeyDown", id, new KeyEventArgs(Keys.Return));
        Assert.Equal("12", No);
    }

    [Fact]
    public void PlayersAreAddedAtOnceAndRemovedAfterConfirmation()
    {
        Start(4);
        // Raising the count adds a changer and a card for player 6 right away.
        Combo("cmbContestant").SelectedItem = 6;
        Assert.NotNull(Changer(6));
        Assert.NotNull(Card(6));
        // Lowering the count asks first; No leaves six players, and Yes removes players 4 to 6.
        Assert.True(Board.Answer("frmMessageBox", "btnNo", () => Combo("cmbContestant").SelectedItem = 3));
        Assert.Equal(6, Combo("cmbContestant").SelectedItem);
        Assert.NotNull(Changer(6));
        Assert.True(Board.Answer("frmMessageBox", "btnYes", () => Combo("cmbContestant").SelectedItem = 3));
        Assert.NotNull(Changer(3));
        Assert.Null(Changer(4));
        Assert.Null(Card(4));
    }

    [Fact]
    public void ResetScoresMenuZeroesEveryScore()
    {
        Start(2);
        Arrow(1, "btnUp2");
        Arrow(2, "btnDn1");
        Board.Click("resetScoresToolStripMenuItem");
        // Joining the changer score and the card score into "00" checks that both show 0 in a
        // single assert.
        Assert.All(new[] { 1, 2 }, i => Assert.Equal("00", Changer(i).CurrentScore + Card(i).Score));
    }

    [Fact]
    public void AKeyTurnsTheBuzzersOffWithBannerAndStandByPictureAndOnAgain()
    {
        Options.BlockWithStandbyImage = true;
        Start(2);
        // With BlockWithStandbyImage on, A shows the disabled banner and the STANDBY picture, and
        // a second A hides both.
        Board.Press(Keys.A);
        Assert.True(Ctl("lblBuzzerStatus").Visible);
        Assert.StartsWith("BUZZERS DISABLED", Ctl("lblBuzzerStatus").Text);
        Assert.Equal("STANDBY", Shown);
        Board.Press(Keys.A);
        Assert.False(Ctl("lblBuzzerStatus").Visible);
        Assert.Null(Shown);
        // A stand-by picture of the user's own fills the stand-by window.
        string picture = Path.Combine(Board.Home, "standby.png"), before = Options.CustomStandbyImage;
        // A 40 by 30 blue PNG is written, and the stand-by form's centre pixel must come out blue.
        using (var blue = new Bitmap(40, 30))
        {
            using (var g = Graphics.FromImage(blue)) g.Clear(Color.Blue);
            blue.Save(picture, ImageFormat.Png);
        }
        Options.CustomStandbyImage = picture;
        Board.Press(Keys.A);
        var standBy = (Form)Board.Field(b, "primStandBy");
        using (var shot = new Bitmap(standBy.Width, standBy.Height))
        {
            standBy.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
            Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(shot.Width / 2, shot.Height / 2).ToArgb());
        }
        Board.Press(Keys.A);
        // The A press just before this turned stand-by off, so restoring the option leaves no
        // window open.
        Options.CustomStandbyImage = before;
    }
}
