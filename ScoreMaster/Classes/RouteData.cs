namespace ScoreMaster.Classes
{
    /// <summary>
    /// One routing entry: the remote with id RowId buzzes in as player RingAs.
    /// </summary>
    public class RouteData
    {
        public int RowId { get; set; }
        public string RingAs { get; set; }
    }
}
