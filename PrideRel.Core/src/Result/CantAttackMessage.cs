/*
 * A result message explaining why an attack is refused.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class CantAttackMessage : CoreMessage
    {
        public CantAttackMessage(string reason)
        {
            // The reason is appended after "because " with nothing added, so callers pass a phrase
            // that completes the sentence.
            _message = "You can't attack this target because " + reason;
            Image = "exclamation";
        }
    }
}
