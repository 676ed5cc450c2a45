// Stand-in for the Unity engine's Time: not the engine; whoever plays the engine's part sets
// deltaTime before each frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; set; }
    }
}
