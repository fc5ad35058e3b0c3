namespace ScoreMaster.Classes
{
    /// <summary>
    /// A player's first press in a reaction-time run.
    /// </summary>
    public class PlayerResponseTime
    {
        public int PlayerId { get; set; }
        /// <summary>
        /// Milliseconds from the start of the run.
        /// </summary>
        public long ResponseTime { get; set; }
    }
}
