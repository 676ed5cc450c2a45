namespace PrideRel.Core.Help
{
    /// <summary>
    /// A help mark that shows its text as a tooltip; it renders as HTML.
    /// </summary>
    public class HelpTooltip
    {
        private readonly string _text;

        public HelpTooltip(string text)
        {
            _text = text;
        }

        public override string ToString()
        {
            return "<span class=\"help\" title=\"" + _text + "\">?</span>";
        }
    }
}
