using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocMirroringExtensions
    {
        /// <summary>
        /// Moves a quality from secondary to primary. Set-exactly effects are skipped because
        /// mirroring only works with relative changes.
        /// </summary>
        public static void MirrorQualityEffect<T>(this T mirroredQEffect, IPossessesQualities primary,
            IPossessesQualities secondary, ref CoreResultInfo result) where T : IQEffectWithMirroring
        {
            if (mirroredQEffect.SetToExactly.HasValue) return;

            //can't give more than one possesses
            int levelToApply = Math.Min(mirroredQEffect.Level, secondary.GetEffectiveQualityLevel(mirroredQEffect.AssociatedQuality));

            // Nothing happens when secondary has none, or when the effect level is zero or
            // negative.
            if (!(levelToApply > 0)) return;

            var newEffect = new BaseQEffect
            {
                AssociatedQuality = mirroredQEffect.AssociatedQuality,
                Level = levelToApply,
                OnlyIfAtLeast = mirroredQEffect.OnlyIfAtLeast,
                OnlyIfNoMoreThan = mirroredQEffect.OnlyIfNoMoreThan
            };

            var secondaryRangeResult = new CoreResultInfo();
            if (mirroredQEffect.Mirroring)
            {
                // The secondary must meet the effect's ranges; otherwise nothing is applied to
                // either side and result is left unchanged.
                if (!mirroredQEffect.PossessorSatisfiesQualityRanges(secondary, ref secondaryRangeResult))
                    return;
            }
            result.Success = true;

            result.AddMessage(primary.EnactQEffect(newEffect)); //gain for primary follows normal TryEnact path


            //cannot do the set thing with mirroring, and must enact directly as normal, without the limits check of TryEnact!

            if (mirroredQEffect.Mirroring)
            {
                // The loss uses the full effect level, not the capped levelToApply, so secondary
                // can lose more than primary gains.
                var reversedEffect = new BaseQEffect
                                         {
                                             AssociatedQuality = mirroredQEffect.AssociatedQuality,
                                             Level = -mirroredQEffect.Level,
                                             OnlyIfAtLeast = mirroredQEffect.OnlyIfAtLeast,
                                             OnlyIfNoMoreThan = mirroredQEffect.OnlyIfNoMoreThan
                                         };
                // Secondary's messages go to the secondary channel so each side sees its own
                // change.
                result.AddSecondaryMessage(secondary.EnactQEffect(reversedEffect));
                //loss for the target is a separate action and, again, must follow normal path
            }
        }


        /// <summary>
        /// This is how we want mirrored qEffect setting to work.
        /// If there's already one possession mirrored with preference to another, we will knowingly set the preference to THIS preference as well
        /// </summary>
        public static void SpecifyMirroredQualityEffect<T>(this IList<T> list, T qEffect) where T : class, IQEffectWithMirroring, new()
        {
            // At most one effect per quality: an existing entry is updated in place, otherwise the
            // new one is added.
            var correspondingMirroringEffect = list.FirstOrDefault(x => x.AssociatedQuality == qEffect.AssociatedQuality);
            var alreadyExists = correspondingMirroringEffect != null;
            if (!alreadyExists)
            {
                list.Add(qEffect);
            }
            else
            {
                correspondingMirroringEffect.SetToExactlyAdvanced = qEffect.SetToExactlyAdvanced;
                correspondingMirroringEffect.ChangeByAdvanced = qEffect.ChangeByAdvanced;

                correspondingMirroringEffect.AssociatedQuality = qEffect.AssociatedQuality;
                correspondingMirroringEffect.CompletionMessage = qEffect.CompletionMessage;
                correspondingMirroringEffect.TargetLevel = qEffect.TargetLevel;
                correspondingMirroringEffect.Level = qEffect.Level;
                correspondingMirroringEffect.Mirroring = qEffect.Mirroring;
                correspondingMirroringEffect.OnlyIfAtLeast = qEffect.OnlyIfAtLeast;
                correspondingMirroringEffect.OnlyIfNoMoreThan = qEffect.OnlyIfNoMoreThan;
                correspondingMirroringEffect.SetToExactly = qEffect.SetToExactly;
            }
        }
    }
}
