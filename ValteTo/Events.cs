/*
 * Define three event argument types, each carrying a single UCScoreChanger control reference and
 * no other data.
 */
using System;

namespace ValteTo
{
    public class ScoreChangeEvent : EventArgs
    {
        public UCScoreChanger CurrentControl { get; set; }
    }

    public class PlayerEvent : EventArgs
    {
        public UCScoreChanger CurrentControl { get; set; }
    }

    public class PlayerLockEvent : EventArgs
    {
        public UCScoreChanger CurrentControl { get; set; }
    }
}
