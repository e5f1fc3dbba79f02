/*
 * Proposes attributes for a new node from the end devices in Network.Instance. The next address
 * and the next id are one above the largest in use, and the pre-shared key is random.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using System.Linq;
using System.Security.Cryptography;

namespace RalveRel.UI.Core.Services
{
    public sealed class NodeAttributeService : INodeAttributeService
    { 
        public ushort NextAddressInNetwork()
        {
            // Max skips null addresses and gives null for an empty list, so an empty network
            // yields address 1.
            var maxAddress = Network.Instance.EndDevices.Max(ed => ed.Address) ?? 0;

            return ++maxAddress;
        }

        public int NextIdInNetwork()
        {
            var maxId = Network.Instance.EndDevices.Max(ed => (int?)ed.Id) ?? 0;

            if (maxId <= 0)
            {
                return 1;
            }

            return ++maxId;
        }

        public string NextNameInNetwork(string @base)
        {
            return "New name";
        }

        public string NextPSK()
        {
            // The 16 random bytes become 32 uppercase hex characters, e.g. byte 10 becomes "0A".
            var key = new byte[16];
            RandomNumberGenerator.Fill(key);

            return string.Concat(key.Select(v => v.ToString("X2")));
        }
    }
}
