using System.Collections.Generic;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core
{
    /// <summary>
    /// Something one character does to another: what it needs of each, and what it changes on the
    /// target and on the victor.
    /// </summary>
    public class Act : Entity, INamed
    {
        #region Properties

        public virtual string Name { get; set; }
        public virtual Quality AssociatedQuality { get; set; }
        public virtual IList<BaseQRequirement> QualitiesRequired { get; set; }
        public virtual IList<BaseQRequirement> QualitiesRequiredOnInviter { get; set; }
        public virtual IList<ActQEffect> QualitiesAffectedOnTarget { get; set; }
        public virtual IList<ActQEffect> QualitiesAffectedOnVictor { get; set; }
        public virtual SunlessAbilityType SSAbilityType { get; set; }

        #endregion

        public Act()
        {
            QualitiesRequired = new List<BaseQRequirement>();
            QualitiesRequiredOnInviter = new List<BaseQRequirement>();
            QualitiesAffectedOnTarget = new List<ActQEffect>();
            QualitiesAffectedOnVictor = new List<ActQEffect>();
        }
    }
}
