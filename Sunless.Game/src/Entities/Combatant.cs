using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.QAssocExtensions;
using Sunless.Game.Data.SNRepositories;

namespace Sunless.Game.Entities
{
    /// <summary>
    /// A character in combat, with the abilities its acts give it.
    /// </summary>
    public class Combatant
    {
        public Combatant(Character character)
        {
            Character = character;
            CombatAbilities = ActRepository.Instance.GetActsAvailableForCharacter(character)
                .Select(x => new Ability(x, character))
                .ToList();
        }

        public Character Character { get; private set; }

        public List<Ability> CombatAbilities { get; private set; }

        /// <summary>
        /// An act the combatant can use, while its requirements are met.
        /// </summary>
        public class Ability
        {
            private readonly Character _character;

            public Ability(Act act, Character character)
            {
                Act = act;
                _character = character;
            }

            public Act Act { get; private set; }

            public bool MeetsRequirements
            {
                get { return Act.QualitiesRequired.OpenFor(_character); }
            }
        }
    }
}
