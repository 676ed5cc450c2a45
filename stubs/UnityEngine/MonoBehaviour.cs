// Stand-in for the Unity engine's MonoBehaviour: not the engine, only what the game's code calls.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
