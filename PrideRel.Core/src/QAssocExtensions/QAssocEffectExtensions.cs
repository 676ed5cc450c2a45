using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocEffectExtensions
    {
        /// <summary>
        /// At most one effect per quality: an existing entry is updated, otherwise one is added.
        /// </summary>
        public static void SpecifyQualityEffect<T>(this IList<T> list, Quality quality, int level) where T : class, IQEffect, new()
        {
            var effect = list.FirstOrDefault(x => x.AssociatedQuality == quality);
            if (effect == null)
            {
                effect = new T {AssociatedQuality = quality};
                list.Add(effect);
            }
            effect.Level = level;
        }

        /// <summary>
        /// Enacts each effect on the possessor. With checkRanges, an effect whose range the
        /// possessor's level misses is skipped.
        /// </summary>
        public static CoreResultInfo EnactQualityEffects<T>(this IList<T> effects, IPossessesQualities possessor, bool checkRanges) where T : IQEffect
        {
            var result = new CoreResultInfo();
            foreach (var effect in effects)
            {
                if (checkRanges && !effect.PossessorSatisfiesQualityRanges(possessor, ref result))
                    continue;

                result.AddMessage(possessor.EnactQEffect(effect));
            }
            return result;
        }

        /// <summary>
        /// True when the possessor's level is at least OnlyIfAtLeast and at most OnlyIfNoMoreThan,
        /// where they are set.
        /// </summary>
        public static bool PossessorSatisfiesQualityRanges(this IQEffect effect, IPossessesQualities possessor, ref CoreResultInfo result)
        {
            var level = possessor.GetEffectiveQualityLevel(effect.AssociatedQuality);
            return (!effect.OnlyIfAtLeast.HasValue || level >= effect.OnlyIfAtLeast) &&
                   (!effect.OnlyIfNoMoreThan.HasValue || level <= effect.OnlyIfNoMoreThan);
        }

        /// <summary>
        /// Changes the level of the quality that primary holds toward secondary.
        /// </summary>
        public static void EnactRelationshipQualityEffect(this IQEffectWithRelationship effect, Character primary, Character secondary, ref CoreResultInfo result)
        {
            result.AddMessage(primary.ModifyQualityPossessed(effect.AssociatedQuality, effect.Level, secondary));
            result.Success = true;
        }
    }
}
