/*
 * Applies a list of bilateral quality effects between a primary and a secondary character, and
 * gathers their messages into one result.
 */
using System.Collections.Generic;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocBilateralExtensions
    {
        /// <summary>
        /// The result starts as failed. Effects whose quality ranges the primary fails are skipped.
        /// Relationship handling is checked first, so an effect that is both a relationship effect
        /// on a relationship-capable quality and a mirroring effect is never mirrored. In the plain
        /// branch Success is set here. In the other branches the branch's own method receives the
        /// result by ref and decides.
        /// </summary>
        public static CoreResultInfo EnactBilateralQEffects<T>(this IList<T> list, Character primary, Character secondary) where T : IQEffectBilateral
        {
            var result = new CoreResultInfo(false);

            foreach (var qEffect in list)
            {
                if (!qEffect.PossessorSatisfiesQualityRanges(primary, ref result))
                    continue;

                var relationshipEffect = qEffect as IQEffectWithRelationship;
                var mirroringEffect = qEffect as IQEffectWithMirroring;

                if (relationshipEffect != null && relationshipEffect.AssociatedQuality.RelationshipCapable)
                {
                    relationshipEffect.EnactRelationshipQualityEffect(primary, secondary, ref result);
                }
                else if (mirroringEffect != null && mirroringEffect.Mirroring)
                {
                    mirroringEffect.MirrorQualityEffect(primary, secondary, ref result);
                }
                else
                {
                    result.AddMessage(primary.EnactQEffect(qEffect)); //gain for primary follows normal TryEnact path
                    result.Success = true;
                }
            }

            return result;
        }
    }
}
