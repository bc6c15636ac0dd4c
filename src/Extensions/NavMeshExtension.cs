/*
 * Base for extensions that register with the NavMeshSurface on their GameObject when enabled and
 * leave when disabled; both bake hooks do nothing unless overridden.
 */
using System.Collections.Generic;
using NavMeshPlus.Components;
using UnityEngine;
using UnityEngine.AI;

namespace NavMeshPlus.Extensions
{
    /// <summary>Joins the bakes of its GameObject's NavMeshSurface while enabled.</summary>
    public abstract class NavMeshExtension : MonoBehaviour
    {
        public int Order { get; protected set; }

        public virtual void CollectSources(NavMeshSurface surface, List<NavMeshBuildSource> sources, NavMeshBuilderState navMeshState) { }

        public virtual void CalculateWorldBounds(NavMeshSurface surface, List<NavMeshBuildSource> sources, NavMeshBuilderState navMeshState) { }

        /// <summary>
        /// Order is read only here, so it must be set before enabling; changing it later does not
        /// re-sort the list.
        /// </summary>
        protected virtual void OnEnable() => GetComponent<NavMeshSurface>().NavMeshExtensions.Add(this, Order);

        protected virtual void OnDisable() => GetComponent<NavMeshSurface>().NavMeshExtensions.Remove(this);
    }
}
