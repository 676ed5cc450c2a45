/*
 * A message that renders as an empty string.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class NullMessage : CoreMessage
    {
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
