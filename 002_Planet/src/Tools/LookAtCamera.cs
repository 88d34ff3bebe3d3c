/*
 * Caches the main camera's transform once in Awake. Each time the component is enabled, it starts
 * a coroutine that turns the object toward the camera every 0.1 seconds rather than every frame.
 */
using System.Collections;
using UnityEngine;

namespace Planet.Tools
{
    public class LookAtCamera : MonoBehaviour
    {
        Transform _mainCameraTransform;

        public LookAtCamera() 
        { }

        void Awake()
        {
            _mainCameraTransform = Camera.main.transform;
        }

        void OnEnable()
        {
            StartCoroutine(UpdateRotation());
        }

        IEnumerator UpdateRotation()
        {
            for (;;)
            {
                gameObject.transform.LookAt(_mainCameraTransform);
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
}
