// Stand-in for the Unity engine's GameObject: not the engine, only what the game's code calls.
namespace UnityEngine
{
    public class GameObject : Object
    {
        public GameObject() : this("GameObject")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform {gameObject = this};
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return new T {gameObject = this};
        }
    }
}
