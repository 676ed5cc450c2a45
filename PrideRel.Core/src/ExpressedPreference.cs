/*
 * ExpressedPreference records that a user liked or disliked a named item of a given content class,
 * and when they did so.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class ExpressedPreference : Entity
    {
        #region Properties

        public virtual string ItemName { get; set; }
        public virtual string Description { get; set; }
        public virtual ContentClass ContentClass{ get; set; }
        public virtual bool Liked { get; set; }
        public virtual User User { get; set; }
        public virtual DateTime At { get; set; }

        #endregion

        public ExpressedPreference()
        {
            // At is stamped from the game clock, not the system clock, when the object is created.
            // The setter can still replace it.
            this.At = Clock.Instance.Now();
        }
    }
}
