/*
 * Stores Act entities by reducing each linked Quality to a stub holding only its Id when
 * dehydrating and replacing those stubs with full objects from QualityRepository when hydrating.
 * One lazily created instance serves every caller through Instance. GetActsAvailableForCharacter
 * first initialises RepositoryManager, then filters the loaded acts for one character.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssocExtensions;
using Sunless.Game.Data.BaseClasses;

namespace Sunless.Game.Data.SNRepositories
{
    public class ActRepository : BaseRepositoryWithNameGet<Act>
    {
        #region Singleton

        private static ActRepository _instance;
        public static ActRepository Instance
        {
            get
            {
                // The instance is created on the first read of Instance and reused afterwards.
                return _instance ?? (_instance = new ActRepository());
            }
        }

        private ActRepository()
        {
        }

        #endregion Singleton

        protected override string StoragePath
        {
            get { return "entities"; }
        }

        protected override string Slug
        {
            get { return "acts"; }
        }

        /// <summary>
        /// Works in place on the passed act and returns the same object: the act's own quality and
        /// every quality in the four requirement and effect lists become new Quality objects
        /// carrying only the Id. A null act-level quality stays null.
        /// </summary>
        protected override Act Dehydrate(Act entity)
        {
            if (entity.AssociatedQuality != null)
            {
                entity.AssociatedQuality = new Quality {Id = entity.AssociatedQuality.Id};
            }

            foreach (var qreq in entity.QualitiesRequired)
            {
                qreq.AssociatedQuality = new Quality {Id = qreq.AssociatedQuality.Id};
            }

            foreach (var qreq in entity.QualitiesRequiredOnInviter)
            {
                qreq.AssociatedQuality = new Quality { Id = qreq.AssociatedQuality.Id };
            }

            foreach (var qeff in entity.QualitiesAffectedOnTarget)
            {
                qeff.AssociatedQuality = new Quality { Id = qeff.AssociatedQuality.Id };
            }

            foreach (var qeff in entity.QualitiesAffectedOnVictor)
            {
                qeff.AssociatedQuality = new Quality { Id = qeff.AssociatedQuality.Id };
            }
            return entity;
        }

        /// <summary>
        /// Reverses Dehydrate by looking up each stub's Id in QualityRepository, so the ids kept by
        /// Dehydrate must be resolvable there.
        /// </summary>
        protected override Act Hydrate(Act act)
        {
            if (act.AssociatedQuality != null)
            {
                act.AssociatedQuality = QualityRepository.Instance.Get(act.AssociatedQuality.Id);
            }

            foreach (var qreq in act.QualitiesRequired)
            {
                qreq.AssociatedQuality = QualityRepository.Instance.Get(qreq.AssociatedQuality.Id);
            }

            foreach (var qreq in act.QualitiesRequiredOnInviter)
            {
                qreq.AssociatedQuality = QualityRepository.Instance.Get(qreq.AssociatedQuality.Id);
            }

            foreach (var qeffTarget in act.QualitiesAffectedOnTarget)
            {
                qeffTarget.AssociatedQuality =
                    QualityRepository.Instance.Get(qeffTarget.AssociatedQuality.Id);
            }

            foreach (var qeffVictor in act.QualitiesAffectedOnVictor)
            {
                qeffVictor.AssociatedQuality =
                    QualityRepository.Instance.Get(qeffVictor.AssociatedQuality.Id);
            }
            return act;
        }

        public List<Act> GetActsAvailableForCharacter(Character c)
        {
            // Runs on every call, before Entities is read.
            RepositoryManager.Instance.Initialise();

            // An act passes if the character meets the inviter requirements or none of them is
            // hidden on failure, and if the act has no quality or the character holds an entry
            // whose AssociatedQuality equals it under ==. With no inviter requirements, Any is
            // false, so the first test passes.
            return Entities.Values
                .Where(x =>
                    (x.QualitiesRequiredOnInviter.OpenFor(c) ||
                     !x.QualitiesRequiredOnInviter.Any(y => !y.VisibleWhenRequirementFailed)) &&
                    (c.QualitiesPossessedList.Any(z => z.AssociatedQuality == x.AssociatedQuality)
                    || (x.AssociatedQuality == null)))
                .ToList();
        }
    }
}
