/*
 * StoryletChosenEntry records which event a character chose in which setting, stamped with the
 * game-clock time of creation.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class StoryletChosenEntry : Entity
    {
        #region Properties

        public virtual Event ToEvent { get; set; }
        public virtual Setting Setting { get; set; }
        public virtual Character Character { get; set; }
        public virtual DateTime AtDateTime { get; set; } //practically recentness order

        #endregion

        public StoryletChosenEntry()
        {
            this.AtDateTime = Clock.Instance.Now();
        }
    }
}
