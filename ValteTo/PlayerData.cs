/*
 * Holds a player's id and a score kept as text; NScore parses that text to a number on each read,
 * and ComparePlayerScore orders players by it, highest first.
 */
using System;

namespace ValteTo
{
    public class PlayerData
    {
        public string PlayerId { get; set; }
        public string Score { get; set; }

        public int NScore
        {
            // A null Score gives 0; text that is not an integer throws FormatException.
            get { return Convert.ToInt32(this.Score); }
        }

        /// <summary>
        /// Sorts the highest score first.
        /// </summary>
        public static int ComparePlayerScore(PlayerData x, PlayerData y)
        {
            // The arguments are swapped to sort in descending order: for scores 5 and 9,
            // 9.CompareTo(5) is positive, so the player with 5 sorts after the one with 9.
            return y.NScore.CompareTo(x.NScore);
        }
    }
}
