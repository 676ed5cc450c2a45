/*
 * A result message with caller-supplied text and a fixed change-of-address image.
 */
namespace PrideRel.Core.Result
{
    [System.Serializable]
    public class ChangeOfAddressMessage : CoreMessage
    {
        public ChangeOfAddressMessage(string message)
        {
            _message = message;
            Image = "changeofaddress";
        }
    }
}
