/*
 * Buff is a named, described entity tied to a single Quality.
 */
using PrideRel.Core.Arbiters;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    public class Buff : Entity
    {
        #region Properties

        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual Quality Quality { get; set; }

        #endregion
    }
}
