/*
 * Sun object with activation, local scale, renderer access and Color32 tinting.
 */
using UnityEngine;

namespace Planet.View.Environment
{
    public interface ISunGameObject
    {
        void SetActive( bool state );
        Vector3 LocalScale { get; set; }    
        MeshRenderer MeshRenderer { get; }
        void SetColor(Color32 color);
    }
}
