/*
 * Chooses combat abilities for a non-player combatant by walking a shuffled stack that holds each
 * of its abilities three times. An entry is accepted only if its requirements are met and the rule
 * for its ability type holds. The constructor builds the stack and fixes the thresholds once, from
 * the combatant's health and the combat maximum illumination. MakeAIChoice draws the next entry
 * and records it. HappyWithCurrentAbility then re-checks the held ability whenever its half-second
 * countdown has run out, and ClearCurrentAbility drops it so that a new choice is needed.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using Sunless.Game.ApplicationProviders;
using Sunless.Game.Entities;
using UnityEngine;
using Ability = Sunless.Game.Entities.Combatant.Ability;

namespace Sunless.Game.Scripts.AI.Combat
{
  public class CombatAI
  {
    /// <summary>
    /// Seconds of frame time that must pass between re-evaluations in HappyWithCurrentAbility;
    /// TimeToMakeADecision resets the countdown to this value.
    /// </summary>
    public const float AI_CALCULATION_INTERVAL = 0.5f;

    private int _intelligence = 3;
    private int _intelligencePercentModifier = 5;

    private bool _isOrganic;
    private int _minHealthLevel;
    private int _maxIlluminationLevel;
    private int _minFoeIlluminationLevel;
    private int _maxFoeIlluminationLevel;

    /// <summary>
    /// Stack length and the index of the last drawn entry; both advancing methods increment before
    /// reading and wrap to 0 when the index reaches the length.
    /// </summary>
    private int _maxStackCount;
    private int _currentStackPosition;
    private List<Ability> _abilityStack;
    private Ability _currentAbility;

    private Character _self, _foe;

    private float _currentAiCalculationTime;

    /// <summary>
    /// Percentages read by CalculateMinsAndMaxes; because they are static and mutable, a change
    /// affects only AIs constructed afterwards.
    /// </summary>
    public class CombatAIConstants
    {
      public static int MIN_HEALTH_LEVEL = 30;
      public static int MAX_ILLUMINATION_LEVEL = 60;
      public static int MIN_FOE_ILLUMINATION_LEVEL = 25; 
      public static int MAX_FOE_ILLUMINATION_LEVEL = 75;
    }

    public CombatAI(Combatant self, Combatant foe, int intelligence)
    {
      _self = self.Character;
      _foe = foe.Character;

      _intelligence = intelligence;
      _abilityStack = CreateRandomAbilityStack(self.CombatAbilities);
      // Starting at zero makes the first timed check in HappyWithCurrentAbility decide at once.
      _currentAiCalculationTime = 0f;

      // Runs after _self is set because it reads its qualities; the thresholds are fixed here and
      // are not refreshed during combat.
      CalculateMinsAndMaxes();
    }

    void CalculateMinsAndMaxes()
    {
      // Organic combatants measure health by Life and others by Hull; NeedToHeal makes the same
      // choice.
      _isOrganic = _self.HasQualityAtAll(WellKnownQualityProvider.Life);

      // For example, a Life level of 50 at construction gives 50 × 0.30 = 15, so healing is wanted
      // once Life falls to 15 or lower.
      _minHealthLevel = CalculateMinimumPercentage(
        CombatAIConstants.MIN_HEALTH_LEVEL,
        _self.GetEffectiveQualityLevel(
          _isOrganic ? 
          WellKnownQualityProvider.Life : 
          WellKnownQualityProvider.Hull));

      // If CombatMaxIllumination were 200, the thresholds would be 120 for self, and 50 and 150
      // for the foe.
      _maxIlluminationLevel = CalculateMinimumPercentage(
        CombatAIConstants.MAX_ILLUMINATION_LEVEL,
        GameProvider.Instance.NavigationConstants.CombatMaxIllumination);

      _minFoeIlluminationLevel = CalculateMinimumPercentage(
        CombatAIConstants.MIN_FOE_ILLUMINATION_LEVEL,
        GameProvider.Instance.NavigationConstants.CombatMaxIllumination);

      _maxFoeIlluminationLevel = CalculateMinimumPercentage(
        CombatAIConstants.MAX_FOE_ILLUMINATION_LEVEL,
        GameProvider.Instance.NavigationConstants.CombatMaxIllumination);
    }

    static int CalculateMinimumPercentage(int defaultPercent, int startingValue)
    {
      // Convert.ToInt32 rounds the float product to the nearest integer instead of truncating it.
      return System.Convert.ToInt32(startingValue * (defaultPercent / 100.0f));
    }

    /// <summary>
    /// Shuffle abilities to make Combats more dynamic.
    /// </summary>
    /// <returns>The stack.</returns>
    /// <param name="combatAbilities">Combat abilities.</param>
    List<Ability> CreateRandomAbilityStack(List<Ability> combatAbilities)
    {
      var stack = new List<Ability>();

      //hacky, but fast.
      foreach (var ability in combatAbilities)
      {
        // Each ability appears three times, so n abilities give a stack of 3n entries.
        stack.Add(ability);
        stack.Add(ability);
        stack.Add(ability);
      }

      var rnd = new System.Random();
      // Sorting by a random key per element shuffles the copies; the count and position are then
      // reset so indexing starts fresh.
      stack = stack.OrderBy(x => rnd.Next()).ToList();

      _maxStackCount = stack.Count;
      _currentStackPosition = 0;

      return stack;
    }

    /// <summary>
    /// Call this when the AI has already selected an ability.
    /// 
    /// Returns true if we are 'happy' with the current ability, false if we want to select a different one.
    /// </summary>
    /// <returns><c>true</c>, if the current ability should be kept, <c>false</c> otherwise.</returns>
    public bool HappyWithCurrentAbility(float currentCooldownWaitTime)
    {
      // With nothing held, the caller must choose anew.
      if (_currentAbility == null)
        return false;
      
      //blocks decision until currentAiCalcTime <= 0 again
      if (!TimeToMakeADecision())
        return true;

      // Requirements are checked only on a decision tick, so an ability that stops meeting them is
      // dropped within one interval.
      if (!_currentAbility.MeetsRequirements)
        return false;

      _currentStackPosition++;
      if(_currentStackPosition == _maxStackCount)
        _currentStackPosition = 0;
      
      // The held ability is kept while its type's rule still holds; since the position advanced
      // above, the next MakeAIChoice skips the entry peeked here.
      if(GetAbilitySelectionArbiter(_currentAbility.Act.SSAbilityType).Invoke(_self, _foe))
      {
        Ability nextAbility = _abilityStack[_currentStackPosition];
        
        if(nextAbility.MeetsRequirements && GetAbilitySelectionArbiter(nextAbility.Act.SSAbilityType).Invoke(_self, _foe))
        {
          return true;
        }
        else
        {
          return true;
        }
      }

      return false;      
    }

    public void ClearCurrentAbility()
    {
      _currentAbility = null;
    }

    /// <summary>
    /// Call this when the AI is at the point where they can make their next selection.
    /// </summary>
    public Ability MakeAIChoice()
    {
      // Incrementing before reading means the first choice reads index 1, not 0.
      _currentStackPosition++;
      if(_currentStackPosition == _maxStackCount)
        _currentStackPosition = 0;
      
      Ability ability = _abilityStack[_currentStackPosition]; 
      if(ability.MeetsRequirements && GetAbilitySelectionArbiter(ability.Act.SSAbilityType).Invoke(_self, _foe))
      {
        _currentAbility = ability;
        return _currentAbility;
      }

      // A rejected entry returns null and leaves _currentAbility unchanged; the position has still
      // moved, so the next call tries the following entry.
      return null;
    }

    bool TimeToMakeADecision()
    {
      // Counts down only while called, using Unity's last frame duration.
      _currentAiCalculationTime -= Time.deltaTime;
      if (_currentAiCalculationTime <= 0f)
      {
        _currentAiCalculationTime = AI_CALCULATION_INTERVAL;
        return true;
      }

      return false;
    }

    /// <summary>
    /// The parameters are the AI's and the opponent's qualities; the choosing methods pass _self
    /// and _foe.
    /// </summary>
    public bool NeedToHeal(IPossessesQualities aiQualities, IPossessesQualities playerQualities)
    {
      return aiQualities.HasQualityAtLevelOrLower(
        _isOrganic ? WellKnownQualityProvider.Life : WellKnownQualityProvider.Hull, 
        _minHealthLevel);
    }

    public bool NeedToEvade(IPossessesQualities aiQualities, IPossessesQualities playerQualities)
    {
      return aiQualities.HasQualityAtLevelOrHigher(
        WellKnownQualityProvider.Illumination, 
        _maxIlluminationLevel);
    }

    /// <summary>
    /// Illumination is wanted while the foe is at or below the upper foe threshold, so between the
    /// two foe thresholds both this and NeedToAttack hold.
    /// </summary>
    public bool NeedToIlluminate(IPossessesQualities aiQualities, IPossessesQualities playerQualities)
    {
      return playerQualities.HasQualityAtLevelOrLower(
        WellKnownQualityProvider.Illumination, 
        _maxFoeIlluminationLevel);
    }

    public bool NeedToAttack(IPossessesQualities aiQualities, IPossessesQualities playerQualities)
    {
      return playerQualities.HasQualityAtLevelOrHigher(
        WellKnownQualityProvider.Illumination, 
        _minFoeIlluminationLevel);
    }

    public System.Func<IPossessesQualities, IPossessesQualities, bool> GetAbilitySelectionArbiter(SunlessAbilityType abilityType)
    {
      switch (abilityType)
      {
        case SunlessAbilityType.Attack:
          return NeedToAttack;
        case SunlessAbilityType.Heal:
          return NeedToHeal;
        case SunlessAbilityType.Evade:
          return NeedToEvade;
        case SunlessAbilityType.Illuminate:
          return NeedToIlluminate;
        default:
          // Unlisted ability types are judged by the attack rule.
          return NeedToAttack;
      }
    }

  }
}
