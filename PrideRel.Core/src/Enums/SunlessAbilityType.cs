/*
 * Ability kinds an Act can carry: Attack, Heal, Evade, Illuminate.
 */
namespace PrideRel.Core.Enums
{
    public enum SunlessAbilityType
    {
        Attack,
        Heal,
        Evade,
        Illuminate
    }
}
