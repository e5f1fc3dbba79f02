/*
 * Supplies choice lists for the UI: fixed baud rate and data bit strings, plus coordinator and end
 * device entries. Those entries are read from Network.Instance and turned into the caller's type
 * by EntityMapper.
 */
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Utilities;
using RalveRel.UI.Core.Comparers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace RalveRel.UI.Core.Services
{
    public sealed class UserInterfacePopulatorService : IUserInterfacePopulatorService
    {
        public IEnumerable<string> GetBaudRateValues() => new[] { "1200", "2400", "4800", "9600", "14400", "28800", "38400", "115200" };
        public IEnumerable<string> GetDataBitsValues() => new[] { "8", "7", "6", "5" };

        public IEnumerable<TResult> GetCoordinators<TResult>()
        {
            return EntityMapper.Map<TResult>(new[] { Network.Instance.Coordinator });
        }

        public IEnumerable<TResult> GetEndDevices<TResult>(System.Predicate<Enterprise.Common.Entities.IEndDevice> predicate)
        {
            // FindAll builds a new list of the matches, so the mapper works on that list and not
            // on the live EndDevices list.
            return EntityMapper.Map<TResult>(Network.Instance.EndDevices.FindAll(predicate));
        }

        public IEnumerable<string> GetPeerNames()
        {
            yield return "Undefined";
        }
    }
}
