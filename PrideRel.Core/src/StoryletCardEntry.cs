/*
 * Links a root event, a setting and a character to a point in time. The constructor stamps
 * AtDateTime from the shared Clock.
 */
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class StoryletCardEntry : Entity
    {
        private Event _rootEvent;
        private Setting _setting;
        private Character _character;
        private System.DateTime _atDateTime;

        public virtual Event RootEvent
        {
            get { return _rootEvent; }
            set { _rootEvent = value; }
        }

        public virtual Setting Setting
        {
            get { return _setting; }
            set { _setting = value; }
        }

        public virtual Character Character
        {
            get { return _character; }
            set { _character = value; }
        }

        public virtual System.DateTime AtDateTime
        {
            get { return _atDateTime; }
            set { _atDateTime = value; }
        }

        /// <summary>
        /// Callers only need to set AtDateTime when recording a time other than the moment of
        /// creation.
        /// </summary>
        public StoryletCardEntry()
        {
            AtDateTime = Clock.Instance.Now();
        }
    }
}
