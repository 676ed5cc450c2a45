/*
 * A user-level quality possession that adds nothing to BaseQPossession.
 */
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class UserQPossession : BaseQPossession
    {
        public UserQPossession()
        {
        }
    }
}
