// Stand-in for SplineMesh's SplineMeshTiling (a mesh along a spline, here the joystick cable): it keeps its material.
using UnityEngine;

namespace SplineMesh
{
    public class SplineMeshTiling : MonoBehaviour
    {
        public Material material;
        public bool forcedUpdateInPlayMode;
    }
}
