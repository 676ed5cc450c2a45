/*
 * Builds the text shown when a quality's level changes: the player message, the share text, the
 * combat log line and the client script.
 */
namespace PrideRel.Core.Result.QualityChangeMessages
{    
    [System.Serializable]
    public class StandardQualityChangeMessage : QualityChangeMessage
    {
        public StandardQualityChangeMessage(Quality q, int levelBefore, int change)
        {
            // The change is clamped so the level never ends below zero. With level 2 and change
            // −5, the change becomes −2 and the end level 0.
            if (levelBefore + change < 0)
            {
                change = -levelBefore;
            }
            int endLevel = levelBefore + change;

            StoreQualityInfo(q);
            //we may have special messages
            var desc = q.GetDescriptionForChange(endLevel);
            // A quality-specific description for the end level replaces all the generated text. In
            // that case no combat line, metaquality note, share link or script is set here.
            if (!string.IsNullOrEmpty(desc))
            {
                this._message = desc;
                this._shareMessage = desc;
            }
            else
            {
                if (change == 0)
                {
                    _message = string.Format("{0} не изменился, так же {1}", q.Name, levelBefore);
                    _combatMessage = string.Format("{0} +0 (now {1})", q.Name, levelBefore);
                }
                else if (levelBefore > 0)
                {
                    //we already had the quality at a level
                    string gainOrLoss = change > 0 ? "получили " + change : "потеряли " + -change;
                    _message = string.Format("Вы {0} x {1} (Теперь у Вас {2}).", gainOrLoss, q.Name, q.QualityLevelDescription(endLevel));
                    _shareMessage = string.Format("I've {0} x {1} (new total {2}).", gainOrLoss, q.Name, q.QualityLevelDescription(endLevel));
                }
                else
                {
                    //we're getting it fresh
                    _message = "Теперь у Вас есть " + q.QualityLevelDescription(change) + " x " + q.Name + " ";
                    _shareMessage = "I now have " + q.QualityLevelDescription(change) + " x " + q.Name + " ";
                }

                //always append
                // Signed form for the combat log, e.g. -3 becomes "-3" and a zero change "+0".
                string signedChange = change >= 0 ? "+" + change : "-" + (-change);
                CombatMessage = string.Format("{0} {1} (now {2})", q.Name, signedChange, q.QualityLevelDescription(endLevel));

                // Only qualities allowed on users get the metaquality note appended to the player
                // message.
                if (q.AllowedOn == PrideRel.Core.Enums.QualityAllowedOn.User)
                {
                    Message += "[This is a metaquality! It will appear on your user profile, and may unlock new starting options in other worlds.]";
                }

                SetShareLink(q);

                // With quality id 7 and end level 3 this gives "displayQualityAs(7,3,0);".
                Script = "displayQualityAs(" + q.Id + "," + endLevel +  ",0);";
            }
        }
    }
}
