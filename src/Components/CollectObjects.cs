using UnityEngine;
using UnityEngine.AI;

using UnityEngine.Serialization;
using UnityEngine.SceneManagement;

namespace NavMeshPlus.Components
{
    /// <summary>
    /// Specifies what geometry is used to build the NavMesh.
    /// </summary>
    public enum CollectObjects
    {
        /// <summary>Use all GameObjects in the scene.</summary>
        All,
        /// <summary>Use GameObjects that are on specified layer and fall within given bounds.</summary>
        Volume,
        /// <summary>Use GameObjects that are children of the surface.</summary>
        Children,
    }
}
