/*
 * A help tooltip with fixed text about how a characteristic's value relates to the chance of
 * success.
 */
namespace PrideRel.Core.Help
{
    public class ChallengeHelpTooltip : HelpTooltip
    {
        public ChallengeHelpTooltip()
            : base("Чем выше значение Характеристики, тем выше шанс на успех.")
        { }
    }
}
