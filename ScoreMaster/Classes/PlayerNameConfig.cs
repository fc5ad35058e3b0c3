namespace ScoreMaster.Classes
{
    /// <summary>
    /// The name of player RowId.
    /// </summary>
    public class PlayerNameConfig
    {
        public int RowId { get; set; }
        public string PlayerName { get; set; }
    }
}
