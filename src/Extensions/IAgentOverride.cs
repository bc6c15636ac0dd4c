/*
 * Declares one parameterless method, UpdateAgent, that every implementing type must provide.
 */
namespace NavMeshPlus.Extensions
{
    public interface IAgentOverride
    {
        void UpdateAgent();
    }
}
