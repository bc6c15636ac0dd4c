/*
 * Bakes navigation data from the sources its registered extensions gather, in provider order. Each
 * extension first adds sources, then the surface sets a bake box, then each extension may change
 * that box. The sources and the final box then go to NavMeshBuilder. NavMeshBuilderState carries
 * the surface's world-to-local matrix and the box between these phases.
 */
using System.Collections.Generic;
using System.Linq;
using NavMeshPlus.Extensions;
using UnityEngine;
using UnityEngine.AI;

namespace NavMeshPlus.Components
{
    /// <summary>Bakes what its extensions collect.</summary>
    public class NavMeshSurface : MonoBehaviour
    {
        [SerializeField] CollectObjects m_CollectObjects;
        [SerializeField] int m_DefaultArea;
        [SerializeField] Vector3 m_Center = Vector3.zero;
        [SerializeField] Vector3 m_Size = new Vector3(10, 10, 10);

        public CollectObjects collectObjects { get => m_CollectObjects; set => m_CollectObjects = value; }
        public int defaultArea { get => m_DefaultArea; set => m_DefaultArea = value; }

        public INavMeshExtensionsProvider NavMeshExtensions { get; } = new NavMeshExtensionsProvider();
        public NavMeshData navMeshData { get; private set; }

        public void BuildNavMesh()
        {
            var sources = new List<NavMeshBuildSource>();
            var state = new NavMeshBuilderState { worldToLocal = transform.worldToLocalMatrix };
            for (int i = 0; i < NavMeshExtensions.Count; i++)
                NavMeshExtensions[i].CollectSources(this, sources, state);
            // Volume mode takes the serialized center and size unchanged. Otherwise each source
            // box is moved into the surface's local frame and all are merged. DefaultIfEmpty
            // yields a zero box when nothing was collected, where Aggregate alone would throw.
            state.worldBounds = m_CollectObjects == CollectObjects.Volume ? new Bounds(m_Center, m_Size)
                : sources.Select(s => GetWorldBounds(state.worldToLocal * s.transform, new Bounds(Vector3.zero, s.size)))
                    .DefaultIfEmpty().Aggregate((all, box) => { all.Encapsulate(box); return all; });
            for (int i = 0; i < NavMeshExtensions.Count; i++)
                NavMeshExtensions[i].CalculateWorldBounds(this, sources, state);
            navMeshData = NavMeshBuilder.BuildNavMeshData(sources, state.worldBounds);
        }

        /// <summary>
        /// Gives the axis-aligned box around the transformed box by mapping each scaled axis and
        /// making its components absolute. A 90° turn about z maps size (4, 2, 0) to (0, 4, 0) +
        /// |(-2, 0, 0)| = (2, 4, 0).
        /// </summary>
        public static Bounds GetWorldBounds(Matrix4x4 mat, Bounds bounds)
        {
            Vector3 Axis(float x, float y, float z)
            {
                Vector3 v = mat.MultiplyVector(new Vector3(x, y, z));
                return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z));
            }
            return new Bounds(mat.MultiplyPoint3x4(bounds.center),
                Axis(bounds.size.x, 0, 0) + Axis(0, bounds.size.y, 0) + Axis(0, 0, bounds.size.z));
        }
    }
}
