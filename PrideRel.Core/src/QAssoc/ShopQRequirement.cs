/*
 * A quality requirement type for shops that adds nothing to BaseQRequirement.
 */
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssoc
{
    public class ShopQRequirement : BaseQRequirement
    {
        public ShopQRequirement()
        {
        }
    }
}
