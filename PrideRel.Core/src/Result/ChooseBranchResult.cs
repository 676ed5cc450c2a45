/*
 * Wraps a single BranchResult value, read and written through Result.
 */
namespace PrideRel.Core.Result
{
    public class ChooseBranchResult
    {

        private BranchResult _result;

        public BranchResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
