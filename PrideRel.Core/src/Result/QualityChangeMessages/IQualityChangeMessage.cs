namespace PrideRel.Core.Result.QualityChangeMessages
{
    /// <summary>
    /// A message that reports a change to a quality.
    /// </summary>
    public interface IQualityChangeMessage
    {
    }
}
