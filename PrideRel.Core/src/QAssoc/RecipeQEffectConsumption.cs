/*
 * Adds nothing to BaseQEffect; Recipe uses it for consumed ingredients.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class RecipeQEffectConsumption : BaseQEffect
    {
    }
}
