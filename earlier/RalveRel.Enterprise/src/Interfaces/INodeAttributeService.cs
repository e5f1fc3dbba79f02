using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Interfaces
{
    /// <summary>
    /// Hands out addresses, ids, names and PSKs for new nodes, so that values are not repeated
    /// within a network.
    /// </summary>
    public interface INodeAttributeService
    {
        /// <summary>
        /// Gets next address for given peer network.
        /// </summary>
        /// <returns> Available address in PAN.</returns>
        ushort NextAddressInNetwork();

        /// <summary>
        /// Gets an id sequence for a node.
        /// </summary>
        /// <returns> Available id in network.</returns>
        int NextIdInNetwork();

        /// <summary>
        /// Gets network's various appropriate names.
        /// </summary>
        /// <param name="base"> Base name to use in composition.</param>
        /// <returns>Next name in network.</returns>
        string NextNameInNetwork(string @base);

        /// <summary>
        /// Gets random PSK.
        /// </summary>
        /// <returns>PSK being a hexadecimal value as string.</returns>
        string NextPSK();
    }
}
