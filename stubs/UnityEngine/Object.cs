// Stand-in for the Unity engine's Object: not the engine, only what the game's code calls.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// A copy of a GameObject with its children, put under parent.
        /// </summary>
        public static Object Instantiate(Object original, Transform parent)
        {
            var copy = Copy((GameObject)original);
            copy.transform.SetParent(parent);
            return copy;
        }

        /// <summary>
        /// Takes a GameObject out of its parent.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).transform.SetParent(null);
        }

        private static GameObject Copy(GameObject original)
        {
            var copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            for (var i = 0; i < original.transform.childCount; i++)
                Copy(original.transform.GetChild(i).gameObject).transform.SetParent(copy.transform);
            return copy;
        }
    }
}
