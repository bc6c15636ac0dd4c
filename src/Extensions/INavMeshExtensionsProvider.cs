/*
 * Declares an indexable collection of NavMeshExtension items, with a count, removal, and addition
 * that takes an order value.
 */
namespace NavMeshPlus.Extensions
{
    public interface INavMeshExtensionsProvider
    {
        int Count { get; }

        NavMeshExtension this[int index] { get; }

        void Add(NavMeshExtension extension, int order);

        void Remove(NavMeshExtension extension);
    }
}
