using System.Collections.Generic;
using NavMeshPlus.Components;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Tilemaps;

namespace NavMeshPlus.Extensions
{
    /// <summary>
    /// NavMesh World Bounds 2d
    /// </summary>
    [ExecuteAlways]
    [AddComponentMenu("Navigation/Navigation WorldBounds2d", 31)]
    public class WorldBounds2d : NavMeshExtension
    {
        /// <summary>
        /// Matches the built-in Not Walkable area index; CollectSources adds no floor when the
        /// surface's default area equals it.
        /// </summary>
        const int NotWalkableArea = 1;

        [SerializeField] Vector3 m_Center = Vector3.zero;
        [SerializeField] Vector3 m_Size = new Vector3(100, 100, 1);

        [SerializeField]
        [Tooltip("Adds a walkable floor box covering the bounds (ignored when Default Area is Not Walkable, e.g. mazes).")]
        bool m_AddWalkableFloor = true;

        /// <summary>The center of the world bounding box, related to the GameObject.</summary>
        public Vector3 center { get => m_Center; set => m_Center = value; }

        /// <summary>The total size of the world bounding box.</summary>
        public Vector3 size { get => m_Size; set => m_Size = value; }

        /// <summary>If true, also bakes a walkable floor box over the bounds. Turn off when the
        /// world is entirely covered by obstacles (mazes, arenas) so a floor inside the maze doesn't
        /// merge disconnected paths around the obstacles.</summary>
        public bool addWalkableFloor { get => m_AddWalkableFloor; set => m_AddWalkableFloor = value; }

        /// <summary>The world bounding box. Z-size is kept at a small positive value so a walkable
        /// floor exists along Z.</summary>
        public Bounds WorldBounds
        {
            get
            {
                // Abs lets negative inspector sizes still give a valid box, and Z is floored at
                // 0.01, so a size of (-20, 10, 0) reads as (20, 10, 0.01).
                return new Bounds(m_Center, new Vector3(Mathf.Abs(m_Size.x), Mathf.Abs(m_Size.y), Mathf.Max(Mathf.Abs(m_Size.z), 0.01f)));
            }
            set
            {
                // Stores the raw size; the getter normalizes it on every read.
                m_Center = value.center;
                m_Size = value.size;
            }
        }

        public override void CalculateWorldBounds(NavMeshSurface surface, List<NavMeshBuildSource> sources, NavMeshBuilderState navMeshState)
        {
            // In Volume mode the surface keeps its own bake area and these bounds don't widen it.
            if (surface.collectObjects == CollectObjects.Volume) return;
            // Converted with worldToLocal before merging; Encapsulate only grows the bake area,
            // never shrinks it.
            navMeshState.worldBounds.Encapsulate(NavMeshSurface.GetWorldBounds(navMeshState.worldToLocal, WorldBounds));
        }

        public override void CollectSources(NavMeshSurface surface, List<NavMeshBuildSource> sources, NavMeshBuilderState navMeshState)
        {
            if (!m_AddWalkableFloor || surface.defaultArea == NotWalkableArea) return;

            Bounds bounds = WorldBounds;
            sources.Add(new NavMeshBuildSource()
            {
                shape = NavMeshBuildSourceShape.Box,
                transform = Matrix4x4.Translate(bounds.center),
                size = bounds.size,
                area = surface.defaultArea
            });
        }

        /// <summary>Sets Center/Size to cover all Tilemaps in the open scene.</summary>
        [ContextMenu("Fit To Tilemaps")]
        public void FitToTilemaps()
        {
            var tilemaps = Object.FindObjectsByType<Tilemap>(FindObjectsSortMode.None);
            bool found = false;
            Bounds combined = new Bounds();
            foreach (var tilemap in tilemaps)
            {
                // Tilemaps with no cells are skipped so they can't pull the box toward their
                // origin.
                if (tilemap.cellBounds.size == Vector3Int.zero) continue;
                // Use localBounds (tight tile bounds), not cellBounds (can cover the whole layout).
                Bounds tmBounds = NavMeshSurface.GetWorldBounds(tilemap.transform.localToWorldMatrix, tilemap.localBounds);
                // The first real bounds seeds the result, because encapsulating into a default
                // Bounds would always include the world origin.
                if (!found) { combined = tmBounds; found = true; }
                else combined.Encapsulate(tmBounds);
            }
            // With no non-empty tilemaps the current center and size stay unchanged.
            if (!found) return;
            m_Center = combined.center;
            // Tilemaps are usually flat, so a Z size of 0 becomes 1.
            m_Size = new Vector3(combined.size.x, combined.size.y, Mathf.Max(combined.size.z, 1f));
        }

        void OnDrawGizmosSelected()
        {
            Bounds bounds = WorldBounds;
            Gizmos.color = new Color(0.25f, 0.9f, 0.45f, 0.9f);
            Gizmos.DrawWireCube(bounds.center, bounds.size);
        }
    }
}
