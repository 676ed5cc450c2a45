/*
 * A fixed error message with a bloodstain image and no tooltip or script.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class StoryletErrorMessage : CoreMessage
    {
        public StoryletErrorMessage()
        {
            _message = "Something went wrong!..but everything's good. Click 'Done' to continue.";
            Image = "bloodstain";
        }
    }
}
