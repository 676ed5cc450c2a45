// Stand-in for the Unity engine's Resources: not the engine. A prefab is read from
// Resources/<path>.prefab next to the running program: an outline of GameObject names, one a
// line, each child two spaces deeper than its parent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            var lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"));
            var ancestors = new List<GameObject>();
            foreach (var line in lines.Where(x => x.Trim().Length > 0))
            {
                var depth = (line.Length - line.TrimStart(' ').Length) / 2;
                var gameObject = new GameObject(line.Trim());
                if (depth > 0) gameObject.transform.SetParent(ancestors[depth - 1].transform);
                ancestors.RemoveRange(depth, ancestors.Count - depth);
                ancestors.Add(gameObject);
            }
            return ancestors.FirstOrDefault();
        }
    }
}
