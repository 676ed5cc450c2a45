/*
 * Builds the message shown when a quality is set to a level. It chooses the image for that level
 * and uses the quality's description as tooltip. The text comes from the first rule that applies:
 * a custom change description, then text for a positive level, then text for a zero or negative
 * level. A note is added for user-level qualities.
 */
using System;
using PrideRel.Core.Enums;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    [Serializable]
    public class QualityExplicitlySetMessage : CoreMessage, IQualityChangeMessage
    {
        public QualityExplicitlySetMessage(Quality q, int newLevel)
        {
            Image = q.GetImageForLevel(newLevel);
            ImageTooltip = q.Description;

            // A non-empty custom description overrides every built-in text below.
            var messageToUseInstead = q.GetDescriptionForChange(newLevel);

            if (!string.IsNullOrEmpty(messageToUseInstead))
            {
                Message = messageToUseInstead;
            }
            else if (newLevel > 0)
            {
                // For a positive level, Things show how many are held and the name.
                // Accomplishments are announced as new, and other qualities show their level
                // description.
                if (q.Nature == Nature.Thing)
                {
                    Message = string.Format("Теперь у Вас есть {0} '{1}'", newLevel, q.Name);
                }
                else
                {
                    if (q.Category == Category.Accomplishment) Message = "У Вас новое Достижение - " + q.Name + "!";
                    else Message = "Произошло событие! Теперь '" + q.Name + "' = " + q.QualityLevelDescription(newLevel) + "!";
                }
            }
            else
            {
                // Level zero or below: Progress qualities read as reset, Things as no longer held,
                // and others as lost.
                if (q.Category == Category.Progress)
                {
                    Message = "'" + q.Name + "' has been reset: a conclusion, or a new beginning?";
                }
                else
                {
                    if (q.Nature == Nature.Thing)
                    {
                        Message = "Теперь у Вас этого нет - '" + q.Name + "'";
                    }
                    else
                    {
                        Message = "Вы потеряли '" + q.Name + "'!";
                    }
                }
            }

            // Added to the end of whichever text was chosen above.
            if (q.AllowedOn == QualityAllowedOn.User)
                Message += "[This is a metaquality! It will appear on your user profile, and may unlock new starting options in other worlds.]";
        }
    }
}
