using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocRequirementExtensions
    {
        /// <summary>
        /// True when the possessor meets every requirement: its level is at least MinLevel and at
        /// most MaxLevel, where they are set. An empty list is open.
        /// </summary>
        public static bool OpenFor<T>(this IList<T> requirements, IPossessesQualities possessor) where T : BaseQRequirement
        {
            return requirements.All(x =>
            {
                var level = possessor.GetEffectiveQualityLevel(x.AssociatedQuality);
                return (!x.MinLevel.HasValue || level >= x.MinLevel) && (!x.MaxLevel.HasValue || level <= x.MaxLevel);
            });
        }

        /// <summary>
        /// At most one requirement per quality: an existing entry is updated, otherwise one is added.
        /// </summary>
        public static void RequireQuality<T>(this IList<T> list, Quality quality, int? minLevel, int? maxLevel) where T : BaseQRequirement, new()
        {
            var requirement = list.FirstOrDefault(x => x.AssociatedQuality == quality);
            if (requirement == null)
            {
                requirement = new T {AssociatedQuality = quality};
                list.Add(requirement);
            }
            requirement.MinLevel = minLevel;
            requirement.MaxLevel = maxLevel;
        }
    }
}
