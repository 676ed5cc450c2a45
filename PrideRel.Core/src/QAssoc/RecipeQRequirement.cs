/*
 * Adds nothing to BaseQRequirement; Recipe uses it for its preconditions.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class RecipeQRequirement : BaseQRequirement
    {
    }
}
