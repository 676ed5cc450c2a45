namespace PrideRel.Core.Result
{
    /// <summary>
    /// The outcome of a chosen branch.
    /// </summary>
    public class BranchResult
    {
    }
}
