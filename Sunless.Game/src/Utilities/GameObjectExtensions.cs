/*
 * Finds a GameObject's descendant by name, walking children in transform order and recursing into
 * each child's subtree before moving to the next sibling; the starting object itself is never
 * matched.
 */
using UnityEngine;

namespace Sunless.Game.Utilities
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// The first descendant with this name, depth first, or null.
        /// </summary>
        public static GameObject FindDescendant(this GameObject gameObject, string name)
        {
            for (var i = 0; i < gameObject.transform.childCount; i++)
            {
                var child = gameObject.transform.GetChild(i).gameObject;
                // A child's own name is checked before its subtree, so with children A (holding a
                // descendant X) and then B named X, the X under A is returned.
                var found = child.name == name ? child : child.FindDescendant(name);
                if (found != null) return found;
            }
            return null;
        }
    }
}
