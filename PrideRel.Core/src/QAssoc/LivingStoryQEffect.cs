using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    /// <summary>
    /// Represents an event effect consisting of calling a living story
    /// </summary>
    public class LivingStoryQEffect : BaseQEffect
    {
        /// <summary>
        /// The living story this effect triggers.
        /// </summary>
        private LivingStory _livingStory;

        public virtual LivingStory LivingStory
        {
            get { return _livingStory; }
            set { _livingStory = value; }
        }
    }
}
