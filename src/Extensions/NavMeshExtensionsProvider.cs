/*
 * Keeps extensions in a list sorted by order, which the surface walks by index.
 */
using System.Collections.Generic;

namespace NavMeshPlus.Extensions
{
    /// <summary>Sorted by order; equal orders stay in the order added.</summary>
    public class NavMeshExtensionsProvider : INavMeshExtensionsProvider
    {
        readonly List<(NavMeshExtension extension, int order)> m_Extensions = new();

        public int Count => m_Extensions.Count;

        public NavMeshExtension this[int index] => m_Extensions[index].extension;

        /// <summary>
        /// Inserts after the last entry with an equal or lower order, or at 0 when there is none:
        /// orders [0, 5] plus 0 gives [0, 0new, 5].
        /// </summary>
        public void Add(NavMeshExtension extension, int order) =>
            m_Extensions.Insert(m_Extensions.FindLastIndex(e => e.order <= order) + 1, (extension, order));

        public void Remove(NavMeshExtension extension) => m_Extensions.RemoveAll(e => e.extension == extension);
    }
}
