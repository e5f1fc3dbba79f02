/*
 * Holds an end device's editable settings as strings for binding, and validates several of them on
 * assignment. Keyed errors are kept in a private ErrorsViewModel, whose ErrorsChanged is re-raised
 * as this object's own event. The address setter asks the repository whether another end device
 * already uses the parsed address and, if so, looks up the matching node to name it in the
 * message; it also flags the coordinator's address. Switching IsUnicasting off clears
 * SelectedPeer. On a culture change the keyed messages are rebuilt and the address is validated
 * again, so its name-bearing messages are rebuilt as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Constants;
using RalveRel.UI.Core;
using RalveRel.UI.Language;
using RalveRel.UI.Utilities;
using RenteDor.CLR.SerialProtocol;

namespace RalveRel.UI.ViewModels
{
    /// <summary>
    /// Editable end-device settings; the address is also checked against other nodes in the
    /// network.
    /// </summary>
    public class EndDeviceUserControlViewModel : ViewModelBase, INotifyDataErrorInfo, IModemViewModel
    {
        /// <summary>
        /// Collects errors per property name with a resource key beside each translated message;
        /// its ErrorsChanged event is forwarded by ErrorsViewModelErrorsChanged.
        /// </summary>
        private readonly ErrorsViewModel _errorsViewModel;
        /// <summary>
        /// Queried by the address setter for collisions and node names; unlike the coordinator view
        /// model, the title here does not read it.
        /// </summary>
        private readonly INetworkRepository _networkRepository;
        
        /// <summary>
        /// Besides backing Address, this is read by CultureChanged to run the address validation
        /// again.
        /// </summary>
        private string _address;
        private string _baudRate;
        private string _checkTime;
        private string _dataBits;
        private string _flowControl;
        private string _name;
        private string _parity;
        private string _preSharedKey;
        /// <summary>
        /// Holds the chosen peer as a string; null means no peer is selected, which IsUnicasting
        /// relies on when it is turned off.
        /// </summary>
        private string _selectedPeer;
        private string _serialNumber;
        private string _stopBits;
        private bool _isUnicasting;
        private NodeState _state;

        /// <summary>
        /// Properties whose keyed errors CultureChanged retranslates; Address is validated again
        /// after this list is processed.
        /// </summary>
        private static readonly IReadOnlyList<string> PropsAffectedByCultureChange = new List<string>()
        {
            nameof(BaudRate),
            nameof(DataBits),
            nameof(Address),
            nameof(CheckTime),
            nameof(Name),
            nameof(PreSharedKey),
            nameof(SerialNumber)
        };

        /// <summary>
        /// The error container is created and wired before any setter can run, so every error added
        /// later is forwarded through ErrorsChanged.
        /// </summary>
        public EndDeviceUserControlViewModel(INetworkRepository networkRepository)
        {
            _errorsViewModel = new ErrorsViewModel();
            _errorsViewModel.ErrorsChanged += ErrorsViewModelErrorsChanged;
            _networkRepository = networkRepository;
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Evaluated on each access, so SerialPortNames reflects the ports present at that moment.
        /// </summary>
        public static IEnumerable<string> FlowControlValues => EnumHelper.ValueStringCollection<Handshake>();
        public static IEnumerable<string> ParityValues => EnumHelper.ValueStringCollection<Parity>();
        public static IEnumerable<string> SerialPortNames => System.IO.Ports.SerialPort.GetPortNames();
        public static IEnumerable<string> StopBitsValues => EnumHelper.ValueStringCollection<StopBits>();

        public string Address
        {
            get => _address;
            set
            {
                _address = value;
                // Each assignment ends with only the errors of the new value: "abc" gets just the
                // range error, while "12" gets the duplicate error when the repository reports
                // another end device at 12.
                _errorsViewModel.CleanErrors(nameof(Address));

                // When parsing fails, address stays 0, so the collision check below is skipped.
                var isNumber = ushort.TryParse(value, out var address);
                if (!isNumber)
                {
                    _errorsViewModel.AddError(nameof(Address), ValidationMessages.UShortConstraint, TranslationSource.Instance[ValidationMessages.UShortConstraint]);
                }
                
                // The lambda captures the parsed value; it is built even when parsing failed, but
                // it is used only when isNumber is true.
                var predicate = new Predicate<IEndDevice>(ed => ed.Address == address);
                // Id must parse as an int; it identifies the device so it is not counted as
                // colliding with itself.
                if (isNumber && _networkRepository.IsEndDevicePropertyCollision(predicate, int.Parse(Id)))
                {
                    // Reached only when the value is a valid ushort, so this parse succeeds.
                    var parsedAddress = ushort.Parse(Address); // We need result as ushort for predicate.
                    // The search is over INode rather than IEndDevice; if TryFindNode finds no
                    // node, the reported collision adds no error.
                    var addressPredicate = new Predicate<INode>(n => n.Address == parsedAddress);
                    
                    // The node name is looked up only to name the conflicting node in the message.
                    if (_networkRepository.TryFindNode(addressPredicate, out var node))
                    {
                        // The duplicate template is formatted with the found node's name, so its
                        // text depends on the network and cannot be rebuilt from the key alone.
                        _errorsViewModel.AddError(nameof(Address), ValidationMessages.Duplicate, string.Format(TranslationSource.Instance[ValidationMessages.Duplicate], node.Name));
                    }
                }

                // Address 0 gets its own error because that address is reported as the
                // coordinator's.
                if (value == NetworkConstants.CoordinatorAddress.ToString())
                {
                    // A value such as "0" also parses, so it can get the duplicate error as well
                    // when an end device already uses that address.
                    _errorsViewModel.AddError(nameof(Address), ValidationMessages.CoordinatorDuplicateAddress, string.Format(TranslationSource.Instance[ValidationMessages.CoordinatorDuplicateAddress], NetworkConstants.CoordinatorAddress));
                }

                // Notification comes after all the checks, so the error state is already updated
                // when bindings refresh.
                OnPropertyChanged(nameof(Address));
            }
        }

        public string BaudRate
        {
            get => _baudRate;
            set
            {
                _baudRate = value;
                OnPropertyChanged(nameof(BaudRate));
            }
        }

        /// <summary>
        /// Option lists and commands are assigned from outside; this class never sets or invokes
        /// them.
        /// </summary>
        public IEnumerable<string> BaudRateValues { get; set; }
        public ICommand CancelEdit { get; set; }
        public string CheckTime
        {
            get => _checkTime;
            set
            {
                _checkTime = value;
                _errorsViewModel.CleanErrors(nameof(CheckTime));

                // Same 0 to 65535 rule as the coordinator's check time; "70000" or "" adds the
                // error.
                if (!ushort.TryParse(value, out _))
                {
                    _errorsViewModel.AddError(nameof(CheckTime), ValidationMessages.UShortConstraint, TranslationSource.Instance[ValidationMessages.UShortConstraint]);
                }

                OnPropertyChanged(nameof(CheckTime));
            }
        }

        public string DataBits
        {
            get => _dataBits;
            set
            {
                _dataBits = value;
                OnPropertyChanged(nameof(DataBits));
            }
        }

        public IEnumerable<string> DataBitsValues { get; set; }

        public string FlowControl
        {
            get => _flowControl;
            set
            {
                _flowControl = value;
                OnPropertyChanged(nameof(FlowControl));
            }
        }

        public ICommand GeneratePreShared { get; set; }
        /// <summary>
        /// Read straight from the error container; nothing is cached here.
        /// </summary>
        public bool HasErrors => _errorsViewModel.HasErrors;
        public string Id { get; set; }

        private bool _isBroadcasting;

        /// <summary>
        /// End device is broadcasting to coordinator.
        /// </summary>
        public bool IsBroadcasting
        {
            get => _isBroadcasting;
            set
            {
                _isBroadcasting = value;
                OnPropertyChanged(nameof(IsBroadcasting));
            }
        }

        /// <summary>
        /// Only false has a side effect; setting true leaves any current peer in place.
        /// </summary>
        public bool IsUnicasting
        {
            get => _isUnicasting;
            set
            {
                _isUnicasting = value;
                OnPropertyChanged(nameof(IsUnicasting));

                // The peer is cleared after IsUnicasting's own notification, so listeners see
                // IsUnicasting change before SelectedPeer does.
                if (!value)
                {
                    // Turning unicasting off clears the peer so no stale peer stays selected.
                    SelectedPeer = null;
                }
            }
        }

        public IModemInfo ModemInfo { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                
                _errorsViewModel.CleanErrors(nameof(Name));

                // Null and "" both count as empty and add the same keyed error.
                if (string.IsNullOrEmpty(value))
                {
                    _errorsViewModel.AddError(nameof(Name), ValidationMessages.StringNullOrEmpty, TranslationSource.Instance[ValidationMessages.StringNullOrEmpty]);
                }

                // Up to 30 characters pass; the null-conditional makes a null name skip this check
                // instead of throwing.
                if (value?.Length > 30)
                {
                    _errorsViewModel.AddError(nameof(Name), ValidationMessages.StringTooLong, TranslationSource.Instance[ValidationMessages.StringTooLong]);
                }

                OnPropertyChanged(nameof(Name));
            }
        }

        public string Parity
        {
            get => _parity;
            set
            {
                _parity = value;
                OnPropertyChanged(nameof(Parity));
            }
        }

        /// <summary>
        /// Assigned from outside; SelectedPeer is not checked against this list here.
        /// </summary>
        public IEnumerable<string> Peers { get; set; }
       
        public string PreSharedKey
        {
            get => _preSharedKey;
            set
            {
                _preSharedKey = value;

                _errorsViewModel.CleanErrors(nameof(PreSharedKey));

                // Only emptiness is checked; any non-empty key is accepted.
                if (string.IsNullOrEmpty(value))
                {
                    _errorsViewModel.AddError(nameof(PreSharedKey), ValidationMessages.StringNullOrEmpty, TranslationSource.Instance[ValidationMessages.StringNullOrEmpty]);
                }

                OnPropertyChanged(nameof(PreSharedKey));
            }
        }
        public ICommand SaveEdit { get; set; }

        /// <summary>
        /// Set directly by bindings, or to null by IsUnicasting; it is not validated.
        /// </summary>
        public string SelectedPeer
        {
            get => _selectedPeer;
            set
            {
                _selectedPeer = value;
                OnPropertyChanged(nameof(SelectedPeer));
            }
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                _serialNumber = value;
                
                _errorsViewModel.CleanErrors(nameof(SerialNumber));

                // The else branch gives at most one error: empty values never also get the length
                // error.
                if (string.IsNullOrEmpty(value))
                {
                    _errorsViewModel.AddError(nameof(SerialNumber), ValidationMessages.StringNullOrEmpty, TranslationSource.Instance[ValidationMessages.StringNullOrEmpty]);
                }
                else if (value?.Length > ValidationConstants.SerialNumberLength)
                {
                    _errorsViewModel.AddError(nameof(SerialNumber), ValidationMessages.StringTooLong, TranslationSource.Instance[ValidationMessages.StringTooLong]);
                }
                OnPropertyChanged(nameof(SerialNumber));
            }
        }

        /// <summary>
        /// State notifies bindings but is not validated.
        /// </summary>
        public NodeState State
        {
            get => _state;
            set
            {
                _state = value;
                OnPropertyChanged(nameof(State));
            }
        }

        public string StopBits
        {
            get => _stopBits;
            set
            {
                _stopBits = value;
                OnPropertyChanged(nameof(StopBits));
            }
        }

        /// <summary>
        /// Rebuilds keyed validation messages in the new language, then returns the localized
        /// title.
        /// </summary>
        public override string CultureChanged()
        {
            // With no errors present, nothing is rebuilt and the address is not validated again.
            if (_errorsViewModel.HasErrors)
            {
                foreach (var prop in PropsAffectedByCultureChange)
                {
                    // Keys must be read before CleanErrors removes them.
                    var keys = _errorsViewModel.GetErrorsKeys(prop);

                    _errorsViewModel.CleanErrors(prop);

                    foreach (var key in keys)
                    {
                        // This plain lookup passes no format arguments, so the rebuilt address
                        // messages lack the node name until the address assignment below replaces
                        // them.
                        _errorsViewModel.AddError(prop, key, TranslationSource.Instance[key]);
                    }
                }
                // The address messages name the node they collide with, so the address is
                // validated again to rebuild them in the new language with that name filled in.
                Address = _address;
            }

            // Unlike the coordinator, the title uses this view model's current, possibly unsaved,
            // name.
            return String.Format(TranslationSource.Instance[PageTitles.EndDeviceTitle], Name);
        }
        
        /// <summary>
        /// Returns the container's current errors for one property; WPF bindings call this after
        /// ErrorsChanged names that property.
        /// </summary>
        public IEnumerable GetErrors(string propertyName) => _errorsViewModel.GetErrors(propertyName);

        private void ErrorsViewModelErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // Errors are re-raised with this view model as sender so bindings attribute them to
            // it.
            ErrorsChanged?.Invoke(this, e);
        }
    }
}
