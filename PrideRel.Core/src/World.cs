/*
 * Entity type with no members of its own; LivingStory refers to one through IWorldContained.
 */
namespace PrideRel.Core
{
    public class World : Entity
    {
    }
}
