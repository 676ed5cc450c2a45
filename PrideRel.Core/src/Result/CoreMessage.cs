/*
 * Holds one message for the player together with its image, tooltip, script and share data.
 * Subclasses fill these in: StoreQualityInfo copies a quality's image and description, and
 * SetShareLink publishes the protected _shareMessage along with the quality's image.
 */
using System;

namespace PrideRel.Core.Result
{
    /// <summary>
    /// One message shown to the player (HTML), with its image, the script the client runs, and
    /// what sharing it would post.
    /// </summary>
    [Serializable]
    public class CoreMessage
    {
        protected string _message;
        protected string _shareMessage;
        protected string _combatMessage;

        #region Properties

        public virtual string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public virtual string CombatMessage
        {
            get { return _combatMessage; }
            set { _combatMessage = value; }
        }

        public virtual string Image { get; set; }
        public virtual string ImageTooltip { get; set; }
        public virtual string Script { get; set; }
        public virtual string ShareMessage { get; protected set; }
        public virtual string ShareImage { get; protected set; }

        #endregion

        protected void StoreQualityInfo(Quality q)
        {
            Image = q.Image;
            ImageTooltip = q.Description;
        }

        protected void SetShareLink(Quality q)
        {
            // Copies whatever _shareMessage holds at call time, so a subclass sets it first; if it
            // was never set, ShareMessage becomes null.
            ShareMessage = _shareMessage;
            ShareImage = q.Image;
        }

        public override string ToString()
        {
            // Returns only Message, and CoreResultInfo joins these strings with spaces.
            return Message;
        }
    }
}
