/*
 * Plain INetwork holder: one coordinator, a list of end devices, a description and a 16-bit PAN
 * id.
 */
using RalveRel.Enterprise.Common.Entities;
using System.Collections.Generic;

namespace RalveRel.UI.Core.Models
{
    public sealed class NetworkModel : INetwork
    {
        public ICoordinator Coordinator { get; set; }
        public string Description { get; set; }
        public List<IEndDevice> EndDevices { get; set; }
        public ushort PanId { get; set; }
    }
}
