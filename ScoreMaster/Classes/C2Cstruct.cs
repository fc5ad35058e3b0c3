namespace ScoreMaster.Classes
{
    /// <summary>
    /// Correct / incorrect flags of the next score frame sent to the buzzer console.
    /// </summary>
    public static class C2Cstruct
    {
        public static bool gblnCorrect;
        public static bool gblnIncorrect;
    }
}
