/*
 * Three combat strategies numbered from 0: Stealth, Force, then Cunning.
 */
namespace PrideRel.Core.Enums
{
    public enum CombatStrategy
    {
        Stealth,
        Force,
        Cunning
    }
}
