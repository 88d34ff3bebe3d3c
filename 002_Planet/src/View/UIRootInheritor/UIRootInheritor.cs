/*
 * UI root that exposes its transform and the first camera among its children, found on first use
 * and then cached.
 */
using UnityEngine;

namespace Planet.View.UIRootInheritor
{
    public class UIRootInheritor : UIRoot,
        IUIRootInheritor
    {
        private Camera _camera;

        public Transform Transform {
            get { return transform; }
        }

        public Camera Camera
        {
            get { return _camera ?? (_camera = GetComponentInChildren<Camera>()); }
        }
    }
}
