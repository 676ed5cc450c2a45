using Sunless.Game.Entities;

namespace Sunless.Game.ApplicationProviders
{
    /// <summary>
    /// The two sides of the combat under way.
    /// </summary>
    public class CombatProvider
    {
        private static CombatProvider _instance;

        public static CombatProvider Instance
        {
            get { return _instance ?? (_instance = new CombatProvider()); }
        }

        private CombatProvider()
        {
        }

        public Combatant Player { get; set; }

        public Combatant Enemy { get; set; }
    }
}
