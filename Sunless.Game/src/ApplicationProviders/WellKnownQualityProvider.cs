using PrideRel.Core;
using Sunless.Game.Data.SNRepositories;

namespace Sunless.Game.ApplicationProviders
{
    /// <summary>
    /// The qualities that the game's code looks at by name.
    /// </summary>
    public static class WellKnownQualityProvider
    {
        public static Quality Life
        {
            get { return QualityRepository.Instance.Get("Life"); }
        }

        public static Quality Hull
        {
            get { return QualityRepository.Instance.Get("Hull"); }
        }

        public static Quality Illumination
        {
            get { return QualityRepository.Instance.Get("Illumination"); }
        }
    }
}
