namespace PrideRel.Core.Result
{
    /// <summary>
    /// Whether an operation succeeded, its message, and what it produced.
    /// </summary>
    public class Result<T>
    {
        #region Properties

        public virtual bool Succeeded { get; set; }
        public virtual string Message { get; set; }
        public virtual T Content { get; set; }

        #endregion

        public static Result<T> Success()
        {
            return new Result<T> {Succeeded = true};
        }

        public static Result<T> Failure(string message)
        {
            return new Result<T> {Succeeded = false, Message = message};
        }
    }
}
