/*
 * Runs calls against a modem device and turns any result other than Ok into a ModemClientException
 * carrying the caller's message, so configuration steps can be chained without checking results.
 * The overloads pass zero, one or three arguments to the call. Every overload writes its result
 * into one static field, and HandleResult then reads it.
 */
using RenteDor.CLR.GenericProtocol;
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Synchronization.Exceptions;
using System;
using SemDevice = RenteDor.CLR.MT_PLC_SEM1.Device;
using SemResult = RenteDor.CLR.GenericProtocol.Result;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class DeviceExtensions
    {
        /// <summary>
        /// The result must be stored before HandleResult runs, because HandleResult reads only the
        /// shared field.
        /// </summary>
        internal static void DoActionWithDevice(this SemDevice device, Func<SemDevice, SemResult> action, string errorMessage)
        {
            _mtResult = action(device);
            HandleResult(errorMessage);
        }
        internal static void DoActionWithDevice<TParam>(this SemDevice device, Func<SemDevice, TParam, SemResult> action, TParam param, string errorMessage)
        {
            _mtResult = action(device, param);
            HandleResult(errorMessage);
        }
        internal static void DoActionWithDevice<TParamFirst, TParamSecond, TParamThird>
            (this SemDevice device, Func<SemDevice, TParamFirst, TParamSecond, TParamThird, SemResult> action, TParamFirst firstParam,
            TParamSecond secondParam, TParamThird thirdParam, string errorMessage)
        {
            _mtResult = action(device, firstParam, secondParam, thirdParam);
            HandleResult(errorMessage);
        }
        /// <summary>
        /// Numeric version properties are turned into text with ToString; the others are copied as
        /// they are.
        /// </summary>
        internal static IModemInfo ExtractModemInfo(this SemDevice device) =>
            new ModemInfo
            {
                Configuration = device.ConfigurationVersion.ToString(),
                DllVersion = device.ModemDLLVersion,
                HardwareVersion = device.HardwareVersion.ToString(),
                ModemType = device.Product,
                PhyVersion = device.ModemPHYVersion,
                SerialNumber = device.SerialNumber,
                SoftwareVersion = device.SofrwareVersion.ToString(),
            };
        /// <summary>
        /// Throws on any non-Ok value and otherwise returns nothing, so a passing call simply
        /// continues.
        /// </summary>
        private static void HandleResult(string errorMessage)
        {
            if (_mtResult != SemResult.Ok)
            {
                throw new ModemClientException(errorMessage); 
            }
        }

        private static SemResult _mtResult;
    }
}
