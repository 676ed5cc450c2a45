/*
 * Lazily created singleton that gives access to fixed navigation values and the current UI state.
 * Both objects are created once in the private constructor and cannot be replaced from outside.
 */
namespace Sunless.Game.ApplicationProviders
{
    public class GameProvider
    {
        private static GameProvider _instance;

        public static GameProvider Instance
        {
            get { return _instance ?? (_instance = new GameProvider()); }
        }

        private GameProvider()
        {
            NavigationConstants = new NavigationConstants();
            CurrentUIState = new UIState();
        }

        public NavigationConstants NavigationConstants { get; private set; }

        public UIState CurrentUIState { get; private set; }
    }
}
