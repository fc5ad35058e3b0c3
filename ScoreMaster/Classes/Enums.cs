using System;
using System.Windows.Forms;

namespace ScoreMaster.Classes
{
    public enum FlashVideos { CORRECT, INCORRECT, WINNER, TIE, TIMESUP }

    /// <summary>
    /// How long each animation runs, in milliseconds.
    /// </summary>
    public enum FlashLength { XCorrect = 2500, Correct = 3000, Incorrect = 3500, Winner = 8000, Tie = 7000, TimesUp = 4000 }

    public enum StaticPics { Correct, Incorrect, Winner, Tie, TimesUp, StandBy }

    /// <summary>
    /// What a response timeout counts as, in the order of the cbxOnResponseTimeout items.
    /// </summary>
    public enum TimeOut { Incorrect = 0, Skip, Correct }

    public enum RESPONSE { CORRECT, INCORRECT, SKIP }

    /// <summary>
    /// Logo, product name and scoreboard title: the defaults, hidden, or the user's own.
    /// </summary>
    public enum CustomOptions { defaultOption, hideOption, customOption }

    public static class Helpers
    {
        /// <summary>
        /// Keys of Options.HTFrmColor for the items of the player question screen.
        /// </summary>
        public enum HoldTimeFrmItemsKeys { Label_Title, Button_PlayerId, Label_PlayerName, Label_WhatIsYourAnswer }

        /// <summary>
        /// The number the box shows, typed or not: Mono's NumericUpDown takes a typed number into
        /// Value only once the box validates it, and reading Value does not.
        /// </summary>
        public static int TypedValue(this NumericUpDown box)
        {
            decimal typed;
            if (decimal.TryParse(box.Text, out typed)) box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, typed));
            return (int)box.Value;
        }
    }
}
