/*
 * Builds the message for a successful difficulty roll. It adds a note on how much was learnt,
 * based on how the difficulty compared with the level and on whether this was a second chance.
 */
using System;
using PrideRel.Core.Help;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class DifficultyRollSuccessMessage : CoreMessage
    {
        public DifficultyRollSuccessMessage(Quality q, int level, int difficultyLevel, Character c)
        {
            StoreQualityInfo(q);

            // Luck is matched by name and gets a fixed message with no learning note.
            if (q.Name == "Luck")
                _message = "You were fortunate!";
            else
            {
                var strategyMessage = "";
                if (!c.RecentlyHadSecondChance)
                {
                    // The two checks cannot both be true. A difficulty at or above the level gives
                    // the risky note, and one at least 3 below gives the simple note. A gap of 1
                    // or 2 below gives no note.
                    if (difficultyLevel - level >= 0 && q.UsesDifficultyRewardScheme())
                        strategyMessage = "(Risky challenges mean you learn more.)";

                    if (difficultyLevel - level <= -3 && q.UsesDifficultyRewardScheme())
                        strategyMessage = "(Simple challenges mean you don't learn so much.)";
                }
                else
                {
                    strategyMessage = "(But this was a second chance, so you'd already learnt from it.)";
                }
                _message = string.Format("Ваши {0} успешно решили задачу! {1} {2}", q, strategyMessage, new ChallengeHelpTooltip());
            }
        }
    }
}
