/*
 * Enumerates two states, Dormant and Aware.
 */
namespace Sunless.Game.Scripts.AI
{
    public enum BahaviorState
    {
        Dormant,
        Aware
    }
}
