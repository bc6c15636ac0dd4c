using UnityEngine;

namespace NavMeshPlus.Extensions
{
    /// <summary>What one bake hands its extensions; fields, so they can be changed in place.</summary>
    public class NavMeshBuilderState
    {
        public Matrix4x4 worldToLocal;
        public Bounds worldBounds;
    }
}
