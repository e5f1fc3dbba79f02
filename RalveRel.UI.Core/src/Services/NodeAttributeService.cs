/*
 * Proposes an address, id, name and pre-shared key for a new node that don't clash with the nodes
 * the repository returns. Each method calls GetAllNodes afresh. If no node is added between calls,
 * the same address, id and name come back.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;

namespace RalveRel.UI.Core.Services
{
    public sealed class NodeAttributeService : INodeAttributeService
    {
        private readonly INetworkRepository _networkRepository;

        public NodeAttributeService(INetworkRepository networkRepository) => _networkRepository = networkRepository;

        public ushort NextAddressInNetwork()
        {
            var nodes = _networkRepository.GetAllNodes();
            // Null addresses count as 0, so addresses 5 and null give 6. An empty repository gives
            // 1.
            ushort maxAddress = (ushort)(nodes.Count != 0 ? nodes.Max(ed => ed.Address ?? 0) : 0);

            // Incrementing 65535 would wrap to 0, so the code walks down to the first unused
            // address instead. With 65535 and 65534 taken, the result is 65533.
            if (maxAddress == ushort.MaxValue)
            {
                while (nodes.Find(ed => ed.Address == maxAddress) != null)
                {
                    maxAddress--;
                }
                return maxAddress;
            }
            return ++maxAddress;
        }

        public int NextIdInNetwork()
        {
            var nodes = _networkRepository.GetAllNodes();
            // An empty repository gives 0, so the first id is 1. Ids 3 and 9 give 10.
            int maxId = nodes.Count == 0 ? 0 : nodes.Max(ed => ed.Id);

            // This is the same guard as for addresses. At int.MaxValue it steps down to the
            // highest free id below.
            if (maxId == int.MaxValue)
            {
                while (nodes.Find(ed => ed.Id == maxId) != null)
                {
                    maxId--;
                }
                return maxId;
            }
            return ++maxId;
        }

        /// <summary>
        /// Proposes base followed by one more than the highest numeric suffix among names made of
        /// base and a number, e.g. "Node7" gives "Node8". With no match the suffix is 0.
        /// </summary>
        public string NextNameInNetwork(string @base)
        {
            var nodes = _networkRepository.GetAllNodes().Select(node => node.Name);

            // NumberStyles.None accepts digits only. "Node-1", "Node 2", "Node" with nothing after
            // it, and suffixes beyond int range are all skipped.
            var similars = nodes.Where(mn => mn.StartsWith(@base) && int.TryParse(mn[@base.Length..], NumberStyles.None, CultureInfo.InvariantCulture, out _));
            var orderedByName = similars.OrderBy(mn => mn, new Comparers.NameComparer());

            var last = orderedByName.LastOrDefault();
            if (last == null)
            {
                return @base + "0";
            }

            // Only names whose text after base is a number were kept, so int.Parse succeeds.
            var lastParts = last.Split(@base);

            // For "Node7", Split("Node") gives "" and "7", so index 1 holds the suffix and the
            // result is "Node8".
            return string.Format("{0}{1}", @base, int.Parse(lastParts[1]) + 1);
        }

        public string NextPSK()
        {
            // All keys are collected once, and a new key is drawn until it matches none of them.
            var existing = _networkRepository.GetAllNodes().Select(node => node.PreSharedKey).ToList();

            var proposed = GenerateNewPreSharedKey();
            while (existing.Contains(proposed))
            {
                proposed = GenerateNewPreSharedKey();
            }
            return proposed;
        }

        private static string GenerateNewPreSharedKey()
        {
            // 16 random bytes from the cryptographic generator are each written as two uppercase
            // hex digits, which gives a 32-character key.
            byte[] buffer = new byte[16];
            RandomNumberGenerator.Fill(buffer);

            return string.Concat(buffer.Select(v => v.ToString("X2")).ToArray());
        }
    }
}
