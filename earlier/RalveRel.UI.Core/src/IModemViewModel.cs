/*
 * Contract for a modem view model that exposes connection settings as strings, alongside modem
 * info and a node state.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;

namespace RalveRel.UI.Core
{
    public interface IModemViewModel
    {
        string Address { get; set; }
        /// <summary>
        /// Serial settings such as this one are strings, so implementers must do any parsing or
        /// validation.
        /// </summary>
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
    }
}
