// Stand-in for the modem maker's device library (RenteDor.CLR.MT_PLC_SEM1): a simulated PLC
// modem kept in memory per port name. Of what is written to it, a later connection to the same
// port reads back the auto-configuration; commands sent while it is not connected answer a port error.
using RenteDor.CLR.GenericProtocol;
using RenteDor.CLR.SerialProtocol;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace RenteDor.CLR.MT_PLC_SEM1
{
    public enum DeviceType { Coordinator, EndDevice }

    public sealed record AutoConfig
    {
        public ushort ConnCheckTime { get; set; }
        public bool Enable { get; set; }
        public ushort PanID { get; set; }
        public ushort PeerAddress { get; set; }
        public ConnectionParameter PortParameters { get; set; } = new();
        public DeviceType Type { get; set; } = DeviceType.EndDevice;
    }

    public sealed class Device : GenericProtocol.Device
    {
        /// <summary>What one modem keeps across connections.</summary>
        internal sealed class Modem
        {
            internal readonly string SerialNumber = RandomNumberGenerator.GetHexString(24);
            internal AutoConfig Configuration = new();
            internal ushort ConfigurationVersion;
            internal byte[] PreSharedKey = Array.Empty<byte>();
            internal readonly List<(ushort Address, byte[] SerialNumber, byte[] PreSharedKey)> CoordDevices = new();
        }

        private static readonly ConcurrentDictionary<string, Modem> _modems = new();

        public Device(ConnectionParameter connection) => State = _modems.GetOrAdd(connection.PortName, _ => new Modem());

        internal Modem State { get; }

        public bool IsConnected { get; private set; }
        public ushort ConfigurationVersion { get; private set; }
        public ushort HardwareVersion { get; private set; }
        public string ModemDLLVersion { get; private set; }
        public string ModemPHYVersion { get; private set; }
        public string Product { get; private set; }
        public string SerialNumber { get; private set; }
        public ushort SofrwareVersion { get; private set; }

        public Result Connect()
        {
            IsConnected = true;
            return Result.Ok;
        }

        public Result Disconnect()
        {
            IsConnected = false;
            return Result.Ok;
        }

        public Result SetCommandMode() => Command(() => { });

        public Result GetInfo() => Command(() =>
        {
            SerialNumber = State.SerialNumber;
            Product = "PLC modem (simulated)";
            HardwareVersion = 1;
            SofrwareVersion = 1;
            ConfigurationVersion = State.ConfigurationVersion;
        });

        public Result GetModemInfo() => Command(() =>
        {
            ModemDLLVersion = "1.0";
            ModemPHYVersion = "1.0";
        });

        public Result GetAutoConfiguration(out AutoConfig config)
        {
            AutoConfig read = null;
            var result = Command(() => read = Copy(State.Configuration));
            config = read;
            return result;
        }

        public Result SetAutoConfiguration(AutoConfig config) => Command(() =>
        {
            State.Configuration = Copy(config);
            State.ConfigurationVersion++;
        });

        public Result SetPSK(byte[] preSharedKey) => Command(() => State.PreSharedKey = (byte[])preSharedKey.Clone());

        public Result RemoveCoordDevices() => Command(State.CoordDevices.Clear);

        public Result AddCoorodDevice(ushort address, byte[] serialNumber, byte[] preSharedKey) =>
            Command(() => State.CoordDevices.Add((address, (byte[])serialNumber.Clone(), (byte[])preSharedKey.Clone())));

        private static AutoConfig Copy(AutoConfig config) => config with { PortParameters = config.PortParameters with { } };

        private Result Command(Action action)
        {
            if (!IsConnected)
            {
                return Result.ErrorPort;
            }
            action();
            return Result.Ok;
        }
    }
}
