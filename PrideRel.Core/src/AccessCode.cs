/*
 * AccessCode holds a code's limits (use count, expiry, world or act scope, visibility) together
 * with its recorded uses and the quality effects it grants. Remaining is derived from Uses and the
 * AccessCodeUses list, not from TimesUsed.
 */
using System;
using System.Collections.Generic;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;

namespace PrideRel.Core
{
    public class AccessCode : Entity, IWorldContained, ITagged
    {
        #region Properties

        public virtual IList<AccessCodeQEffect> QualitiesAffected { get; set; }
        public virtual string Name { get; set; }
        public virtual string ImageName { get; set; }
        public virtual string InitialMessage { get; set; }
        public virtual string CompletedMessage { get; set; }
        public virtual string ItemName { get; set; }
        public virtual string Tag { get; set; }
        public virtual int? Uses { get; set; }
        public virtual DateTime? ExpiresAt { get; set; }
        public virtual AppliesTo AppliesTo { get; set; }
        public virtual int TimesUsed { get; set; }

        public virtual IList<AccessCodeUse> AccessCodeUses { get; set; }

        public virtual World World { get; set; }
        public virtual Act Act { get; set; }
        public virtual AccessCodeVisibility Visibility { get; set; }
        public virtual User Inviter { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Both lists start empty, so Remaining and any enumeration of effects or uses work on a
        /// fresh code.
        /// </summary>
        public AccessCode()
        {
            QualitiesAffected = new List<AccessCodeQEffect>();
            AccessCodeUses = new List<AccessCodeUse>();
        }

        #endregion

        #region Business methods

        /// <summary>
        /// With Uses 5 and two recorded uses this gives 3. It returns null when Uses is unset, and
        /// it can go below zero if more uses are recorded than allowed.
        /// </summary>
        public virtual int? Remaining
        {
            get
            {
                if (!Uses.HasValue)
                    return null;

                return Uses - AccessCodeUses.Count;
            }
        }

        #endregion
    }
}
