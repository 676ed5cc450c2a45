/*
 * Data holder that pairs an image reference with a question string; it has no behaviour.
 */
namespace PrideRel.Core
{
    public class Mystery : Entity
    {
        private string _image;
        private string _question;

        public virtual string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public virtual string Question
        {
            get { return _question; }
            set { _question = value; }
        }
    }
}
