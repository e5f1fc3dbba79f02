/*
 * Helpers around a modem Device: one copies its identity strings into a ModemInfo entity, and
 * three overloads run a device call and turn any unsuccessful Result into a
 * ModemOperationException. The overloads differ only in how many arguments they pass on, none, one
 * or three, so a caller gives a lambda plus the argument values. The services chain several of
 * these calls; the first failure throws, and the later calls in that chain do not run.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Exceptions;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Synchronization.Services;
using RenteDor.CLR.GenericProtocol;
using RenteDor.CLR.MT_PLC_SEM1;
using System;
using ModemInfo = RalveRel.Enterprise.Common.Entities.IModemInfo;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class DeviceExtensions
    {
        /// <summary>
        /// Reads the device's current property values; SyncDeviceInformation calls this only after
        /// GetInfo, GetModemInfo and GetAutoConfig have all succeeded.
        /// </summary>
        internal static ModemInfo ExtractModemInfo(
          this Device device
          ) => new RalveRel.Enterprise.Synchronization.Entities.ModemInfo
          {
              SerialNumber = device.SerialNumber,
              ModemType = device.ModemType,
              HardwareVersion = device.HardwareVersion,
              PhyVersion = device.PhyVersion,
              SoftwareVersion = device.SoftwareVersion,
              DllVersion = device.DllVersion,
              Configuration = device.Configuration
          };


        internal static void DoActionWithDevice(
          this Device device,
          Func<Device, Result> action,
          string errorMessage
       )
        {
            // The lambda runs straight away and only once; its Result decides whether the method
            // returns or throws.
            Result result = action(device);
            if (!result.IsSuccessful())
            {
                // The exception's first argument is the message followed by " Code: " and the
                // result code; its second argument is the bare message.
                throw new ModemOperationException(errorMessage + " Code: " + result.ResultCode, errorMessage);
            }

        }

        internal static void DoActionWithDevice<TParam>(
                  this Device device,
                  Func<Device, TParam, Result> action,
                  TParam param,
                  string errorMessage
                  )
        {
            // The parameter value is evaluated by the caller before this runs, so any exception
            // from building it comes before the device call.
            Result result = action(device, param);
            if (!result.IsSuccessful())
            {
                throw new ModemOperationException(errorMessage + " Code: " + result.ResultCode, errorMessage);
            }

        }

        internal static void DoActionWithDevice<TParamFirst, TParamSecond, TParamThird>(
              this Device device,
              Func<Device, TParamFirst, TParamSecond, TParamThird, Result> action,
              TParamFirst firstParam,
              TParamSecond secondParam,
              TParamThird thirdParam,
              string errorMessage
          )
        {
            // The coordinator uses this overload to pass an address, a serial array and a key
            // array in one device call.
            Result result = action(device, firstParam, secondParam, thirdParam);
            if (!result.IsSuccessful())
            {
                throw new ModemOperationException(errorMessage + " Code: " + result.ResultCode, errorMessage);
            }
        }
    }
}
