/*
 * Announces a stolen quality, bolding its name with an HTML strong tag and reusing the quality's
 * image and description.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class StolenTrophyGiverMessage : CoreMessage
    {
        public StolenTrophyGiverMessage(Quality q)
        {
            _message = "CONGRATULATIONS! You have stolen something special from your victim - <strong>" + q.Name + "</strong>!";
            Image = q.Image;
            ImageTooltip = q.Description;
        }
    }
}
