/*
 * Holds the bindable state of the serial-port synchronization page: available ports, connection
 * flag, selected modems and a localized status line. Assigning Status rebuilds StatusTextResult
 * from a translation keyed by the enum member's name. ConfiguredFrom or MappedTo is placed into
 * that text, so whichever one applies must be set before Status. CultureChanged re-applies the
 * current status to retranslate it and returns the page title.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Input;
using RalveRel.UI.Constants;
using RalveRel.UI.Core;
using RalveRel.UI.Core.Enums;

namespace RalveRel.UI.ViewModels
{
    public class ConnectUserControlViewModel:ViewModelBase
    {
        private bool _isDeviceConnected;
        private string _selectedModemToMap;
        private string _selectedModemToMapTo;
        private string _selectedSerialPortName;
        private SyncState _status;
        private string _statusTextResult;

        /// <summary>
        /// Queries the system on every read, so the list reflects the ports present when the
        /// binding evaluates it.
        /// </summary>
        public static IEnumerable<string> SerialPortNames => SerialPort.GetPortNames();
        public ICommand ConfigureModem { get; set; }
        public ICommand ConnectModemOnPort { get; set; }
        public ICommand CreateAndMap { get; set; }
        public ICommand DisconnectModemOnPort { get; set; }
        public ICommand MapToModem { get; set; }

        public IEnumerable<string> ModemsNames { get; set; }
        /// <summary>
        /// ConfiguredFrom and MappedTo raise no change notification. They only reach the view
        /// through the status text built when Status is assigned.
        /// </summary>
        public string ConfiguredFrom { get; set; }
        public string MappedTo { get; set; }

        public bool IsDeviceConnected
        {
            get => _isDeviceConnected;
            set
            {
                _isDeviceConnected = value;
                OnPropertyChanged(nameof(IsDeviceConnected));
                // IsDeviceDisconnected is computed from this flag, so it is notified here as well.
                OnPropertyChanged(nameof(IsDeviceDisconnected));
            }
        }

        public bool IsDeviceDisconnected => !IsDeviceConnected;

        public string SelectedSerialPortName
        {
            get => _selectedSerialPortName;
            set
            {
                _selectedSerialPortName = value;
                OnPropertyChanged(nameof(SelectedSerialPortName));
            }
        }

        public string SelectedModemToMap
        {
            get => _selectedModemToMap;
            set
            {
                _selectedModemToMap = value;
                OnPropertyChanged(nameof(SelectedModemToMap));
            }
        }

        public string SelectedModemToMapTo
        {
            get => _selectedModemToMapTo;
            set
            {
                _selectedModemToMapTo = value;
                OnPropertyChanged(nameof(SelectedModemToMapTo));
            }
        }

        public string StatusTextResult
        {
            get => _statusTextResult;
            set
            {
                _statusTextResult = value;
                OnPropertyChanged(nameof(StatusTextResult));
            }
        }
        
        public SyncState Status
        {
            get => _status;
            set
            {
                
                // A state not listed in this switch leaves the previous StatusTextResult in place,
                // while Status itself still updates.
                switch (value)
                {
                    case SyncState.DeviceConfigured:
                        // For DeviceConfigured the translation stored under "DeviceConfigured" is
                        // used as a format string, with ConfiguredFrom filling its first
                        // placeholder.
                        StatusTextResult = string.Format(Language.TranslationSource.Instance[value.ToString()], ConfiguredFrom);
                        break;
                    
                    case SyncState.DeviceConnected:
                    case SyncState.DeviceDisconnected:
                        StatusTextResult = Language.TranslationSource.Instance[value.ToString()];
                        break;
                    
                    case SyncState.DeviceMapped:
                    case SyncState.NodeCreatedAndMapped:
                        StatusTextResult = string.Format(Language.TranslationSource.Instance[value.ToString()], MappedTo);
                        break;
                }

                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        public override string CultureChanged()
        {
            // Reassigning the same value reruns the switch, so the status text is rebuilt from the
            // newly selected culture's strings.
            Status = _status;
            return Language.TranslationSource.Instance[PageTitles.Synchronization];
        }
    }
}
