/*
 * Connects a modem client through a named port and maps data between the device and nodes in both
 * directions.
 */
using RalveRel.Enterprise.Common.Entities;
using System;

namespace RalveRel.Enterprise.Interfaces;

public interface ISyncService
{
    IModemClient Client { get; set; }
    String CurrentPort { get; set; }
    Boolean IsConnected { get; }

    void Disconnect();

    void MapDeviceToNode();

    void MapDeviceToNewEndDevice(out IEndDevice endDevice);

    void MapNodeToDevice();

    /// <summary>
    /// Returns the service, so registrations can be chained.
    /// </summary>
    ISyncService RegisterMappedNode(INode node);

    void SyncDeviceInformation();

    Boolean TryConnect(String portName);
}
