using System.Collections.Generic;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    /// <summary>
    /// A story that runs for a character after a delay, and may schedule a linked story in turn.
    /// </summary>
    public class LivingStory : Entity, IWorldContained
    {
        #region Properties

        public virtual string Name { get; set; }
        public virtual World World { get; set; }
        public virtual int AfterHours { get; set; }
        public virtual LivingStory LinkedLivingStory { get; set; }
        public virtual IList<BaseQRequirement> QualitiesRequired { get; set; }
        public virtual IList<BaseQEffect> QualitiesAffected { get; set; }

        #endregion

        public LivingStory()
        {
            QualitiesRequired = new List<BaseQRequirement>();
            QualitiesAffected = new List<BaseQEffect>();
        }

        public virtual bool OpenFor(Character c)
        {
            return QualitiesRequired.OpenFor(c);
        }

        /// <summary>
        /// Enacts the effects whose ranges the character meets.
        /// </summary>
        public virtual CoreResultInfo BestowQualityEffects(Character c)
        {
            return QualitiesAffected.EnactQualityEffects(c, true);
        }
    }
}
