using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    /// <summary>
    /// An effect that also carries a relationship.
    /// </summary>
    public class ActQEffect : BaseQEffect, IQEffectWithRelationship
    {
    }
}
