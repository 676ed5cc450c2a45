/*
 * Singleton repository of qualities, created on first access and stored at entities/qualities.json
 * under the content folder, where entries can be found by Id or by name. It stays empty until Load
 * is called, which RepositoryManager.Initialise does before it loads acts.
 */
using PrideRel.Core;
using Sunless.Game.Data.BaseClasses;

namespace Sunless.Game.Data.SNRepositories
{
    public class QualityRepository : BaseRepositoryWithNameGet<Quality>
    {
        #region Singleton

        private static QualityRepository _instance;
        public static QualityRepository Instance
        {
            get
            {
                return _instance ?? (_instance = new QualityRepository());
            }
        }

        private QualityRepository()
        {
        }

        #endregion Singleton

        protected override string StoragePath
        {
            get { return "entities"; }
        }

        protected override string Slug
        {
            get { return "qualities"; }
        }
    }
}
