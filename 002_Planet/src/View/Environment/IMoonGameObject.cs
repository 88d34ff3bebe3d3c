/*
 * Moon object that exposes its renderer and local scale and can be activated.
 */
using UnityEngine;

namespace Planet.View.Environment
{
    public interface IMoonGameObject
    {
        MeshRenderer MeshRenderer { get; }
        Vector3 LocalScale { get; set; }   
                 
        void SetActive( bool state ); 
    }
}
