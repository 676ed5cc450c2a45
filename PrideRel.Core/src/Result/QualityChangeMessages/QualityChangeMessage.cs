/*
 * Abstract base that marks CoreMessage subclasses reporting quality changes; it adds no members.
 */
using System;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    [Serializable]
    public abstract class QualityChangeMessage : CoreMessage, IQualityChangeMessage
    {
    }
}
