/*
 * Provides one shared repository of EntityBehaviour records, handing the base S3 collection
 * repository its slug and storage path.
 */
using PrideRel.Core.GameEntities.Geography;
using Sunless.Game.Data.BaseClasses;

namespace Sunless.Game.Data.S3Repositories
{
    public class EntityBehaviourRepository : BaseS3CollectionRepository<EntityBehaviour>
    {
        private static EntityBehaviourRepository _instance;

        public static EntityBehaviourRepository Instance
        {
            // The first read creates the instance and later reads return that same one.
            get { return _instance ?? (_instance = new EntityBehaviourRepository()); }
        }

        /// <summary>
        /// Private, so instances come only from Instance.
        /// </summary>
        private EntityBehaviourRepository()
        {
        }

        protected override string Slug
        {
            get { return "EntityBehaviours"; }
        }

        protected override string StoragePath
        {
            get { return "encyclopaedia"; }
        }
    }
}
