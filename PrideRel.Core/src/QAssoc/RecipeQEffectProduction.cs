/*
 * Adds nothing to BaseQEffect; Recipe uses it for produced qualities.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class RecipeQEffectProduction : BaseQEffect
    {
    }
}
