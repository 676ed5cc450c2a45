/*
 * Adds nothing to BaseQRequirement; it exists as a separate requirement type.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class PersonaQRequirement : BaseQRequirement
    {
    }
}
