/*
 * Keeps a character's quality levels as a list of possessions, each keyed by quality and, for
 * relationship qualities, by a related character. Reads go through GetQualityPossessed, which for
 * plain levels matches only entries with no related character, and LevelOf turns a missing entry
 * into 0. Writes go through GetOrAddQualityPossessed, so the first change to a quality creates its
 * entry. Each write clamps the new level at 0 and returns a message describing the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;

namespace PrideRel.Core
{
    /// <summary>
    /// A player's or another's character and the qualities it holds. A level never goes below 0.
    /// Relationship qualities are held toward a related character and do not count in the plain
    /// level.
    /// </summary>
    public class Character : Entity, IPossessesQualities
    {
        #region Properties

        public virtual string Name { get; set; }
        public virtual Gender? Gender { get; set; }
        public virtual bool RecentlyHadSecondChance { get; set; }
        public virtual IList<CharacterQPossession> QualitiesPossessedList { get; set; }

        #endregion

        public Character()
        {
            // Starts empty, so every level reads 0 until a change adds an entry.
            QualitiesPossessedList = new List<CharacterQPossession>();
        }

        public virtual int GetEffectiveQualityLevel(Quality q)
        {
            return LevelOf(GetQualityPossessed(q, null));
        }

        /// <summary>
        /// Matches by name rather than by reference, and only plain possessions; a name with no
        /// match gives 0.
        /// </summary>
        public virtual int GetEffectiveQualityLevel(string qualityName)
        {
            return LevelOf(QualitiesPossessedList.FirstOrDefault(x =>
                x.RelatedCharacter == null && x.AssociatedQuality.Name == qualityName));
        }

        public virtual bool HasQualityAtAll(Quality q)
        {
            return GetEffectiveQualityLevel(q) > 0;
        }

        public virtual bool HasQualityAtLevelOrLower(Quality q, int level)
        {
            return GetEffectiveQualityLevel(q) <= level;
        }

        public virtual bool HasQualityAtLevelOrHigher(Quality q, int level)
        {
            return GetEffectiveQualityLevel(q) >= level;
        }

        /// <summary>
        /// Changes the level held (toward relatedCharacter, when given), adding the possession
        /// when it is missing.
        /// </summary>
        public virtual CoreMessage ModifyQualityPossessed(Quality q, int change, Character relatedCharacter = null)
        {
            var possession = GetOrAddQualityPossessed(q, relatedCharacter);
            var levelBefore = possession.Level;
            // With level 3 and change -5 the stored level is 0, yet the message is still built
            // from before 3 and change -5.
            possession.Level = Math.Max(0, levelBefore + change);
            return new StandardQualityChangeMessage(q, levelBefore, change);
        }

        public virtual CoreMessage EnactQEffect(IQEffect effect)
        {
            // Without SetToExactly, the effect is a relative change by Level on the plain quality.
            if (!effect.SetToExactly.HasValue)
                return ModifyQualityPossessed(effect.AssociatedQuality, effect.Level);

            // An exact target of -2 is stored as 0, and the message carries 0.
            var newLevel = Math.Max(0, effect.SetToExactly.Value);
            GetOrAddQualityPossessed(effect.AssociatedQuality, null).Level = newLevel;
            return new QualityExplicitlySetMessage(effect.AssociatedQuality, newLevel);
        }

        private CharacterQPossession GetQualityPossessed(Quality q, Character relatedCharacter)
        {
            // Matches the quality by reference; a null relatedCharacter selects only the plain
            // entry, and the first match wins if there are duplicates.
            return QualitiesPossessedList.FirstOrDefault(x =>
                x.AssociatedQuality == q && x.RelatedCharacter == relatedCharacter);
        }

        private CharacterQPossession GetOrAddQualityPossessed(Quality q, Character relatedCharacter)
        {
            var possession = GetQualityPossessed(q, relatedCharacter);
            if (possession == null)
            {
                possession = new CharacterQPossession {AssociatedQuality = q, RelatedCharacter = relatedCharacter};
                QualitiesPossessedList.Add(possession);
            }
            return possession;
        }

        private static int LevelOf(CharacterQPossession possession)
        {
            return possession == null ? 0 : possession.Level;
        }
    }
}
