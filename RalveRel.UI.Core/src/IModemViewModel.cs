/*
 * Defines the modem view model: serial and network settings exposed as strings, with Id also a
 * string, next to the node state and the underlying modem info.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;

#nullable disable

namespace RalveRel.UI.Core
{
    public interface IModemViewModel
    {
        #region Public Properties

        string Address { get; set; }
        string BaudRate { get; set; }
        string CheckTime { get; set; }
        string DataBits { get; set; }
        string FlowControl { get; set; }
        string Id { get; set; }
        IModemInfo ModemInfo { get; set; }
        string Name { get; set; }
        string Parity { get; set; }
        string PreSharedKey { get; set; }
        NodeState State { get; set; }
        string StopBits { get; set; }

        #endregion Public Properties

    }
}
