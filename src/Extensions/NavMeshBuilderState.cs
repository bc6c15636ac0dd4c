using UnityEngine;

namespace NavMeshPlus.Extensions
{
    /// <summary>What one bake hands its extensions.</summary>
    public class NavMeshBuilderState
    {
        public Matrix4x4 worldToLocal;
        public Bounds worldBounds;
    }
}
