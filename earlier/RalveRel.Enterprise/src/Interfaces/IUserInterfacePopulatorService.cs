/*
 * Declares data for filling UI lists: baud rates, data bits and peer names as strings, plus
 * coordinators and end devices as a caller-chosen TResult.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using System;
using System.Collections.Generic;

namespace RalveRel.Enterprise.Interfaces
{
    public interface IUserInterfacePopulatorService
    {
        IEnumerable<string> GetBaudRateValues();

        IEnumerable<TResult> GetEndDevices<TResult>(Predicate<IEndDevice> predicate);

        IEnumerable<TResult> GetCoordinators<TResult>();

        IEnumerable<string> GetDataBitsValues();

        IEnumerable<string> GetPeerNames();
    }
}
