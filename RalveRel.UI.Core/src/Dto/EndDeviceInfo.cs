/*
 * Carries an end device's display data: its name, its node state, and its address, peer, key and
 * serial line settings, all kept as text.
 */
using RalveRel.Enterprise.Common.Enums;

#nullable disable

namespace RalveRel.UI.Core.Dto
{
    /// <summary>
    /// As a record it compares by value over all its fields, so changing any setter-backed property
    /// changes its equality and hash code; an instance used as a dictionary key or set member must
    /// not be changed while stored.
    /// </summary>
    public sealed record EndDeviceInfo
    {
        #region Public Properties

        private string _address;
        private string _baudrate;
        private string _checkTime;
        private string _dataBits;
        private string _flowControl;
        private readonly string _name;
        private string _parity;
        private string _peerAddress;
        private string _peerId;
        private string _psk;
        private string _serialNumber;
        private string _stop;
        private NodeState _state;

        public string Address { get => _address; set => _address = value; }
        public string BaudRate { get => _baudrate; set => _baudrate = value; }
        public string CheckTime { get => _checkTime; set => _checkTime = value; }
        public string DataBits { get => _dataBits; set => _dataBits = value; }
        public string FlowControl { get => _flowControl; set => _flowControl = value; }
        /// <summary>
        /// Name is init-only, so it can be set only when the record is created; all the other
        /// properties stay writable afterwards.
        /// </summary>
        public string Name { get => _name; init => _name = value; }
        public string Parity { get => _parity; set => _parity = value; }
        public string PeerAddress { get => _peerAddress; set => _peerAddress = value; }
        public string PeerId { get => _peerId; set => _peerId = value; }
        public string PreSharedKey { get => _psk; set => _psk = value; }
        public string SerialNumber { get => _serialNumber; set => _serialNumber = value; }
        public string StopBits { get => _stop; set => _stop = value; }
        public NodeState State { get => _state; set => _state = value; }        

        #endregion Public Properties  
    }
}
