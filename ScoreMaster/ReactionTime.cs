/*
 * Holds one shared set of reaction-time settings and score counts in static fields, exposed
 * through get/set properties with no locking or validation, so every caller reads and writes the
 * same values. The static constructor fills the score table before the class is first used.
 */
namespace ScoreMaster
{
    using System.Collections.Generic;

    public class ReactionTime
    {
        static bool reactionTimeStatus;
        static bool awardPoint;
        static bool showScoreSummary = true;
        static bool turnOnBuzzerLights = true;
        static string startTimerWithKey = "Any Key";
        /// <summary>
        /// Starts at zero, and the setter accepts any int, including negatives.
        /// </summary>
        static int timerLength = 0;
        static bool currentStatus = false;
        /// <summary>
        /// Defaults to 20, the same as the number of keys seeded into htScores. Changing it does
        /// not add or remove any table entries.
        /// </summary>
        static int totalBuzzerResponses = 20;
        /// <summary>
        /// Keys 1 through 20 each start at zero. Add throws on a duplicate key, so seeding an
        /// already filled table again would fail.
        /// </summary>
        static Dictionary<int, int> htScores = new Dictionary<int, int>();
        
        static ReactionTime()
        {
            htScores.Add(1,0);
            htScores.Add(2,0);
            htScores.Add(3,0);
            htScores.Add(4,0);
            htScores.Add(5,0);
            htScores.Add(6,0);
            htScores.Add(7,0);
            htScores.Add(8,0);
            htScores.Add(9,0);
            htScores.Add(10,0);
            htScores.Add(11,0);
            htScores.Add(12,0);
            htScores.Add(13,0);
            htScores.Add(14,0);
            htScores.Add(15,0);
            htScores.Add(16,0);
            htScores.Add(17,0);
            htScores.Add(18,0);
            htScores.Add(19,0);
            htScores.Add(20,0);
        }

        public static bool ReactionTimeStatus
        {
            get { return reactionTimeStatus; }
            set { reactionTimeStatus = value; }
        }
        public static bool AwardPoint
        {
            get { return awardPoint; }
            set { awardPoint = value; }
        }
        public static bool ShowScoreSummary
        {
            get { return showScoreSummary; }
            set { showScoreSummary = value; }
        }
		public static bool TurnOnBuzzerLights
        {
            get { return turnOnBuzzerLights; }
            set { turnOnBuzzerLights = value; }
        }
        public static string StartTimerWithKey
        {
            get { return startTimerWithKey; }
            set { startTimerWithKey = value; }
        }
        public static int TimerLength
        {
            get { return timerLength; }
            set { timerLength = value; }
        }
        public static bool CurrentStatus
        {
            get { return currentStatus; }
            set { currentStatus = value; }
        }
        public static int TotalBuzzerResponses
        {
            get { return totalBuzzerResponses; }
            set { totalBuzzerResponses = value; }
        }
        public static Dictionary<int, int> HtScores
        {
            get { return htScores; }
            // Assigning a new dictionary drops the seeded keys, and the setter stores whatever it
            // is given, null included.
            set { htScores = value; }
        }

    }
}
