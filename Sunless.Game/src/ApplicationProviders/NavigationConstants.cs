namespace Sunless.Game.ApplicationProviders
{
    /// <summary>
    /// Fixed values of navigation and combat at sea.
    /// </summary>
    public class NavigationConstants
    {
        public int CombatMaxIllumination
        {
            get { return 100; }
        }
    }
}
