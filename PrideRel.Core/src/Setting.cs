/*
 * Declares an entity type with no members beyond the inherited Id.
 */
namespace PrideRel.Core
{
    public class Setting : Entity
    {
    }
}
