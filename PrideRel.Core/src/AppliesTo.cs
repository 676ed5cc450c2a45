/*
 * Names two targets as enum values: Character is 0, User is 1.
 */
namespace PrideRel.Core
{
    public enum AppliesTo
    {
        Character,
        User
    }
}
