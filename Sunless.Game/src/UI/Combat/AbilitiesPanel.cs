/*
 * Builds the combat menu's abilities panel from a prefab path handed to BaseUI under the given
 * parent, then finds the ability grid by name among the panel's descendants and binds it to the
 * player. Update forwards straight to that grid.
 */
namespace Sunless.Game.UI.Combat
{
    using Sunless.Game.Entities;
    using Sunless.Game.UI.Base;
    using Sunless.Game.Utilities;
    using UnityEngine;

    /// <summary>
    /// Initializes and holds the UIWidgets and GameObjects
    /// that make up the abilities panel of the combat menu.
    /// </summary>
    public class AbilitiesPanel: BaseUI
    {
        public AbilityGrid Abilities;

        private Combatant _player;

        public AbilitiesPanel(GameObject parent, Combatant player)
            : base(parent, Prefabs.abilitiesPanel)
        {
            this._player = player;

            // The descendant must carry the exact name in GameObjects.AbilityGridContainer, and
            // the grid receives the same combatant stored in _player.
            this.Abilities = new AbilityGrid(InnerGameObject.FindDescendant(GameObjects.AbilityGridContainer), this._player);
        }


        /// <summary>
        /// Refreshes only the ability grid and has no effect of its own.
        /// </summary>
        public void Update()
        {
            this.Abilities.Update();
        }

        private static class GameObjects
        {
            public const string AbilityGridContainer = "AbilityGrid";
        }

        private static class Prefabs
        {
            /// <summary>
            /// Prefab resource path passed to the BaseUI constructor.
            /// </summary>
            public const string abilitiesPanel = "UI/Combat/AbilitiesPanel";
        }
    }
}
