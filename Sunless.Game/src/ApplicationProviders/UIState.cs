namespace Sunless.Game.ApplicationProviders
{
    /// <summary>
    /// What the game's UI is showing now.
    /// </summary>
    public class UIState
    {
        public bool InCombat { get; set; }
    }
}
