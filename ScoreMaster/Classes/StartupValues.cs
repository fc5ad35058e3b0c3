/*
 * Plain data of the main board's choices, with public get/set properties and the implicit
 * parameterless constructor, and no logic of its own.
 */
namespace ScoreMaster.Classes
{
    /// <summary>
    /// Choices of the main board kept in StartupValues.xml between runs.
    /// </summary>
    public class StartupValues
    {
        public int ContestantIndex { get; set; }
        public bool DeductScores { get; set; }
        public int GameLengthIndex { get; set; }
        public int QuestionValue { get; set; }
        public int ResponseTimeIndex { get; set; }
        public int FirstScoreWinnerIndex { get; set; }
        public bool LockoutWrongContestant { get; set; }
        public CustomOptions CustomSettings { get; set; }
        public string LogoPath { get; set; }
        public string ProductName { get; set; }
        public string ScoreBoardTitle { get; set; }
        /// <summary>
        /// These are named as positive switches, while Options holds TurnOffAnimations,
        /// TurnOffGraphics and ShowScoreBoard, so values moving between the two classes must be
        /// mapped by hand, not by name.
        /// </summary>
        public bool EnableAnimations { get; set; }
        public bool EnableGraphics { get; set; }
        public bool BlockScoreBoard { get; set; }
        public bool TimesupAsIncorrect { get; set; }
        public bool EnableTieWinner { get; set; }
        public bool HideTimer { get; set; }
        public bool PlayerIsTeam { get; set; }
        public bool HideWhatIsAnswerText { get; set; }
        public bool TSSupport { get; set; }
    }
}
