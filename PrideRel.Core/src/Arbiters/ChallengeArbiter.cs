using System;

namespace PrideRel.Core.Arbiters
{
    /// <summary>
    /// Decides the chance of success of a challenge.
    /// </summary>
    public class ChallengeArbiter
    {
        /// <summary>
        /// The chance in percent: 50, and 10 more for each level the character's effective level
        /// is above the difficulty (10 less for each below), kept within 0..100.
        /// </summary>
        public int GetTargetNumberForDifficultyAndQuality(Quality q, Character c, int difficultyLevel)
        {
            var chance = 50 + 10 * (c.GetEffectiveQualityLevel(q) - difficultyLevel);
            return Math.Max(0, Math.Min(100, chance));
        }
    }
}
