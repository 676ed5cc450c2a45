using Sunless.Game.ApplicationProviders;
using Sunless.Game.Scripts.AI.Combat;
using Sunless.Game.UI.Base;
using Sunless.Game.UI.Combat;
using UnityEngine;

namespace Sunless.Game.Scripts
{
    /// <summary>
    /// What the engine calls to run a combat between CombatProvider's Player and Enemy: the
    /// combat UI, the player's abilities panel, and the enemy's AI.
    /// </summary>
    public class CombatController : MonoBehaviour
    {
        public int Intelligence = 3;

        private BaseCombatUI _combatUI;
        private AbilitiesPanel _abilitiesPanel;
        private CombatAI _enemyAI;

        public void Start()
        {
            _combatUI = new BaseCombatUI(gameObject, Prefabs.CombatUI);
            _abilitiesPanel = new AbilitiesPanel(gameObject, CombatProvider.Instance.Player);
            _enemyAI = new CombatAI(CombatProvider.Instance.Enemy, CombatProvider.Instance.Player, Intelligence);
        }

        /// <summary>
        /// Once a frame: the enemy keeps its ability while the AI is happy with it, else chooses
        /// again.
        /// </summary>
        public void Update()
        {
            _abilitiesPanel.Update();

            if (_enemyAI.HappyWithCurrentAbility(0f))
                return;

            _enemyAI.ClearCurrentAbility();
            var choice = _enemyAI.MakeAIChoice();
            if (choice != null)
                Debug.Log("Enemy chooses " + choice.Act.Name + " (" + choice.Act.SSAbilityType + ")");
        }

        public void OnDestroy()
        {
            _combatUI.Destroy();
        }

        private static class Prefabs
        {
            public const string CombatUI = "UI/Combat/CombatUI";
        }
    }
}
