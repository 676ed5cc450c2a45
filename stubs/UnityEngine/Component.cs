// Stand-in for the Unity engine's Component: not the engine, only what the game's code calls.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }
}
