using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    /// <summary>
    /// An effect that also carries a relationship, and can mirror its change onto the other side.
    /// </summary>
    public class ActQEffect : BaseQEffect, IQEffectWithRelationship, IQEffectWithMirroring
    {
        #region Properties

        public virtual bool Mirroring { get; set; }

        #endregion
    }
}
