// A plain stand-in for Unity's tilemaps and NavMesh builder: no mesh is built.
using System.Collections.Generic;

namespace UnityEngine.Serialization { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Tilemaps
{
    public class Tilemap : Component { public BoundsInt cellBounds; public Bounds localBounds; }
}
namespace UnityEngine.AI
{
    public enum NavMeshBuildSourceShape { Box }
    public record struct NavMeshBuildSource(NavMeshBuildSourceShape shape, Matrix4x4 transform, Vector3 size, int area);
    public record NavMeshData(List<NavMeshBuildSource> sources, Bounds sourceBounds);
    public static class NavMeshBuilder
    {
        /// <summary>
        /// Builds no mesh: unlike Unity, it only stores the given sources and bounds.
        /// </summary>
        public static NavMeshData BuildNavMeshData(List<NavMeshBuildSource> sources, Bounds localBounds) => new(sources, localBounds);
    }
}
