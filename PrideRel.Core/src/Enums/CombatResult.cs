/*
 * Records which side won a combat: AttackerWon or DefenderWon.
 */
namespace PrideRel.Core.Enums
{
    public enum CombatResult
    {
        AttackerWon,
        DefenderWon
    }
}
