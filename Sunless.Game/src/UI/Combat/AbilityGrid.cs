using System.Collections.Generic;
using Sunless.Game.Entities;
using UnityEngine;

namespace Sunless.Game.UI.Combat
{
    /// <summary>
    /// One GameObject for each of the player's abilities, named after its act, shown while the
    /// ability's requirements are met.
    /// </summary>
    public class AbilityGrid
    {
        private readonly Dictionary<Combatant.Ability, GameObject> _slots = new Dictionary<Combatant.Ability, GameObject>();

        public AbilityGrid(GameObject container, Combatant player)
        {
            foreach (var ability in player.CombatAbilities)
            {
                var slot = new GameObject(ability.Act.Name);
                slot.transform.SetParent(container.transform);
                _slots.Add(ability, slot);
            }
        }

        public void Update()
        {
            foreach (var slot in _slots)
                slot.Value.SetActive(slot.Key.MeetsRequirements);
        }
    }
}
