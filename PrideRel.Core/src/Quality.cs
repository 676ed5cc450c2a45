using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    /// <summary>
    /// Something a character or user can hold at a level. Level data is keyed by level.
    /// </summary>
    public class Quality : Entity, INamed
    {
        #region Properties

        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual string Image { get; set; }
        public virtual Nature Nature { get; set; }
        public virtual Category Category { get; set; }
        public virtual QualityAllowedOn AllowedOn { get; set; }
        public virtual bool RelationshipCapable { get; set; }
        public virtual bool DifficultyRewardScheme { get; set; }
        public virtual IDictionary<int, string> ChangeDescriptions { get; set; }
        public virtual IDictionary<int, string> LevelDescriptions { get; set; }
        public virtual IDictionary<int, string> LevelImages { get; set; }

        #endregion

        /// <summary>
        /// The description given for exactly this level, else null.
        /// </summary>
        public virtual string GetDescriptionForChange(int level)
        {
            string description = null;
            if (ChangeDescriptions != null)
                ChangeDescriptions.TryGetValue(level, out description);
            return description;
        }

        /// <summary>
        /// The description of the highest listed level at or below this one, else the number.
        /// </summary>
        public virtual string QualityLevelDescription(int level)
        {
            return AtOrBelow(LevelDescriptions, level) ?? level.ToString();
        }

        public virtual string GetImageForLevel(int level)
        {
            return AtOrBelow(LevelImages, level) ?? Image;
        }

        public virtual bool UsesDifficultyRewardScheme()
        {
            return DifficultyRewardScheme;
        }

        public override string ToString()
        {
            return Name;
        }

        private static string AtOrBelow(IDictionary<int, string> byLevel, int level)
        {
            if (byLevel == null) return null;
            return byLevel.Where(x => x.Key <= level).OrderByDescending(x => x.Key)
                .Select(x => x.Value).FirstOrDefault();
        }
    }
}
