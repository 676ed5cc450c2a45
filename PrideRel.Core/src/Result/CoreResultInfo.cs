using System.Collections.Generic;
using System.Linq;

namespace PrideRel.Core.Result
{
    /// <summary>
    /// The outcome of an action: whether it succeeded, the messages for the one who acted, and the
    /// secondary messages for the other side.
    /// </summary>
    public class CoreResultInfo
    {
        #region Properties

        public virtual bool Success { get; set; }
        public virtual IList<CoreMessage> Messages { get; private set; }
        public virtual IList<CoreMessage> SecondaryMessages { get; private set; }

        #endregion

        public CoreResultInfo() : this(true)
        {
        }

        public CoreResultInfo(bool success)
        {
            Success = success;
            Messages = new List<CoreMessage>();
            SecondaryMessages = new List<CoreMessage>();
        }

        public virtual void AddMessage(CoreMessage message)
        {
            Messages.Add(message);
        }

        public virtual void AddSecondaryMessage(CoreMessage message)
        {
            SecondaryMessages.Add(message);
        }

        public virtual string GetMessagesAsString()
        {
            return string.Join(" ", Messages.Select(x => x.ToString()));
        }
    }
}
