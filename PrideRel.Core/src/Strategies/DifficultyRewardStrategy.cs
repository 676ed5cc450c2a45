/*
 * Grants extra quality progress after a challenge. The amount is looked up from the target number
 * the ChallengeArbiter computes for the difficulty, with separate amounts for success and failure.
 */
using PrideRel.Core.Arbiters;
using PrideRel.Core.QAssoc;
using PrideRel.Core.Result;
using PrideRel.Core.ExtensionMethods;

namespace PrideRel.Core.Strategies
{
    public class DifficultyRewardStrategy
    {
        /// <summary>
        /// Bands are inclusive. A target of 35 gives 4 on success and 2 on failure. Targets above
        /// 90, or below 0, give 1 either way. The 61–80 and 81–90 bands give the same amounts.
        /// </summary>
        public int GetXPForDifficulty(int targetNumber, bool success)
        {
            int desiredChange;
            if (targetNumber.Between(0, 10))
            {
                desiredChange = success ? 6 : 4;
            }
            else if (targetNumber.Between(11, 30))
            {
                desiredChange = success ? 5 : 3;

            }
            else if (targetNumber.Between(31, 40))
            {
                desiredChange = success ? 4 : 2;
            }
            else if (targetNumber.Between(41, 60))
            {
                desiredChange = success ? 3 : 1;
            }
            else if (targetNumber.Between(61, 80))
            {
                desiredChange = success ? 2 : 1;
            }
            else if (targetNumber.Between(81, 90))
            {
                desiredChange = success ? 2 : 1;
            }
            else
            {
                desiredChange = success ? 1 : 1;
            }
            return desiredChange;
        }

        /// <summary>
        /// The reward applies only to qualities on the difficulty reward scheme, and is skipped
        /// right after a second chance. This matches the notes in DifficultyRollSuccessMessage. The
        /// quality's own level change message is added to resultInfo.
        /// </summary>
        public void ApplyAppropriateReward(Character c, CharacterQPossession cqp, int difficultyLevel, bool success, CoreResultInfo resultInfo)
        {
            if (cqp.AssociatedQuality.UsesDifficultyRewardScheme() &&
                !c.RecentlyHadSecondChance)
            {
                int targetNumber = new ChallengeArbiter()
                    .GetTargetNumberForDifficultyAndQuality(cqp.AssociatedQuality, c, difficultyLevel);

                int xpForDifficulty = GetXPForDifficulty(targetNumber, success);

                if (xpForDifficulty > 0)
                    resultInfo.AddMessage(c.ModifyQualityPossessed(cqp.AssociatedQuality, xpForDifficulty));
            }
        }
    }
}
