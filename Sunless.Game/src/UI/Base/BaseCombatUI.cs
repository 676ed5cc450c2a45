/*
 * Marks the UI state as in combat for the lifetime of a combat screen: construction sets the flag,
 * and Destroy clears it along with the combat provider's player and enemy before the base
 * teardown.
 */
using Sunless.Game.ApplicationProviders;
using UnityEngine;

namespace Sunless.Game.UI.Base
{
  public class BaseCombatUI : BaseUI
  {
    public BaseCombatUI(GameObject parent, string prefabName)
      : base(parent, prefabName)
    {
      GameProvider.Instance.CurrentUIState.InCombat = true;
    }

    public override void Destroy()
    {
      GameProvider.Instance.CurrentUIState.InCombat = false;
      CombatProvider.Instance.Player = null;
      CombatProvider.Instance.Enemy = null;

      base.Destroy();
    }
  }
}
