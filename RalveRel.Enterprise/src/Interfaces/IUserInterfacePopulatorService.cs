/*
 * Supplies display values: baud rates, data bits and peer names as strings, plus end devices and
 * coordinators in a caller-chosen type.
 */
using RalveRel.Enterprise.Common.Entities;
using System;
using System.Collections.Generic;

namespace RalveRel.Enterprise.Interfaces;

public interface IUserInterfacePopulatorService
{
    IEnumerable<String> GetBaudRateValues();

    /// <summary>
    /// Returns only the end devices that the predicate accepts.
    /// </summary>
    IEnumerable<TResult> GetEndDevices<TResult>(Predicate<IEndDevice> predicate);

    IEnumerable<TResult> GetCoordinators<TResult>();

    IEnumerable<String> GetDataBitsValues();

    IEnumerable<String> GetPeerNames();
}
