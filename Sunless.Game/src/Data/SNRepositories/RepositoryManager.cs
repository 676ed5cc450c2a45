using System;
using System.IO;
using Sunless.Game.Data.S3Repositories;

namespace Sunless.Game.Data.SNRepositories
{
    /// <summary>
    /// Loads the game's content once, qualities first, since acts are hydrated against them.
    /// </summary>
    public class RepositoryManager
    {
        private static RepositoryManager _instance;
        private bool _initialised;

        public static RepositoryManager Instance
        {
            get { return _instance ?? (_instance = new RepositoryManager()); }
        }

        private RepositoryManager()
        {
            ContentFolder = Path.Combine(AppContext.BaseDirectory, "Content");
        }

        /// <summary>
        /// Where the content files are; by default Content beside the running program.
        /// </summary>
        public string ContentFolder { get; set; }

        public void Initialise()
        {
            if (_initialised) return;

            QualityRepository.Instance.Load();
            ActRepository.Instance.Load();
            EntityBehaviourRepository.Instance.Load();
            _initialised = true;
        }
    }
}
