using UnityEngine;

namespace Sunless.Game.UI.Base
{
    /// <summary>
    /// A piece of UI made from a prefab, under a parent GameObject.
    /// </summary>
    public abstract class BaseUI
    {
        protected GameObject InnerGameObject;

        protected BaseUI(GameObject parent, string prefabName)
        {
            InnerGameObject = (GameObject)Object.Instantiate(Resources.Load(prefabName), parent.transform);
        }

        public virtual void Destroy()
        {
            Object.Destroy(InnerGameObject);
        }
    }
}
