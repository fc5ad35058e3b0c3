namespace ScoreMaster.Classes
{
    /// <summary>
    /// Custom media of a player (RowId 1-50) or of a letter key (RowId = key code - 12).
    /// </summary>
    public class SoundData
    {
        public int RowId { get; set; }
        public string Path { get; set; }
    }
}
