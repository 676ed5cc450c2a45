using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    /// <summary>
    /// Represents an event effect consisting of calling a living story with a particular code
    /// </summary>
    public class AccessCodeQEffect : BaseQEffect
    {
    }
}
