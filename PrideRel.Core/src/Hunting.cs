/*
 * Hunting links a hunter to a hunted character from a start time, and turns the elapsed time into
 * a bonus that grows with the hunter's quality level.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class Hunting : Entity
    {
        #region Properties

        public virtual Character Hunter { get; set; }
        public virtual Character Hunted { get; set; }
        public virtual DateTime FromDateTime { get; set; }

        #endregion

        public Hunting()
        {
            // The start time comes from the game clock, so CurrentBonusFrom measures elapsed time
            // against that same clock.
            this.FromDateTime = Clock.Instance.Now();
        }

        //returns a +x bonus, based on the level of x quality
        public virtual int CurrentBonusFrom(string bonusBasedOnQuality)
        {
            // The bonus is whole 15-minute periods × (quality level / 50), rounded up and capped
            // at the quality level. With 45 minutes and level 20 this gives 3 × 0.4 = 1.2, rounded
            // up to 2. Under 15 minutes it gives 0.
            var timeSince = Clock.Instance.Now().Subtract(FromDateTime);
            var timeUnitsFloat = timeSince.TotalMinutes/15.0d;
            var timeUnits = (int) Math.Floor(timeUnitsFloat);

            var qualityLevel = Hunter.GetEffectiveQualityLevel(bonusBasedOnQuality);
            var baseModifier = qualityLevel/50d;
            
            var multiplier = timeUnits*baseModifier;
            var modifier = (int) Math.Ceiling(multiplier);

            if (modifier > qualityLevel)
                return qualityLevel;

            return modifier;

        }
    }
}
