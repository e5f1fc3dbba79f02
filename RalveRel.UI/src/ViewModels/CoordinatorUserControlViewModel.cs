/*
 * Holds a coordinator's editable serial and network settings as strings for binding, and validates
 * some of them as they are assigned. Each validating setter clears that property's errors in a
 * private ErrorsViewModel, adds keyed errors for the new value, then raises PropertyChanged. The
 * container's ErrorsChanged is re-raised as this object's own event, so INotifyDataErrorInfo
 * consumers see every change. Each error keeps a resource key beside its translated text, which
 * lets CultureChanged rebuild the messages in the new language. The repository is read only to put
 * the stored coordinator name into the string CultureChanged returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Constants;
using RalveRel.UI.Core;
using RalveRel.UI.Utilities;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.UI.ViewModels
{
    /// <summary>
    /// Editable coordinator settings with per-property validation exposed through
    /// INotifyDataErrorInfo.
    /// </summary>
    public class CoordinatorUserControlViewModel : ViewModelBase, INotifyDataErrorInfo, IModemViewModel
    {
        /// <summary>
        /// Collects errors per property name; each entry keeps a resource key beside its translated
        /// message, and its ErrorsChanged event is forwarded by ErrorsViewModelErrorsChanged.
        /// </summary>
        private readonly ErrorsViewModel _errorsViewModel;
        /// <summary>
        /// Used here only by CultureChanged, to read the coordinator name already stored in the
        /// network.
        /// </summary>
        private readonly INetworkRepository _networkRepository;
        
        /// <summary>
        /// Backing fields for values bound as text; of these, only check time is parsed in this
        /// class, and only to validate it.
        /// </summary>
        private string _baudRate;
        private string _checkTime;
        private string _dataBits;
        private string _flowControl;
        private string _name;
        private string _parity;
        private string _preSharedKey;
        private string _serialNumber;
        private string _stopBits;
        private NodeState _state;

        /// <summary>
        /// Properties whose error messages are retranslated on a culture change; each error is
        /// keyed so it can be rebuilt.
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
        public CoordinatorUserControlViewModel(INetworkRepository networkRepository)
        {
            _errorsViewModel = new ErrorsViewModel();
            _errorsViewModel.ErrorsChanged += ErrorsViewModelErrorsChanged;
            _networkRepository = networkRepository;
        }

        /// <summary>
        /// Raised only through ErrorsViewModelErrorsChanged, never directly by the setters.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// These expression-bodied properties are evaluated on each access, so SerialPortNames
        /// lists the ports present at that moment rather than at construction.
        /// </summary>
        public static IEnumerable<string> FlowControlValues => EnumHelper.ValueStringCollection<Handshake>();
        public static IEnumerable<string> ParityValues => EnumHelper.ValueStringCollection<Parity>();
        public static IEnumerable<string> SerialPortNames => System.IO.Ports.SerialPort.GetPortNames();
        public static IEnumerable<string> StopBitsValues => EnumHelper.ValueStringCollection<StopBits>();

        /// <summary>
        /// Plain auto-property: assigning it raises no PropertyChanged and adds no errors.
        /// </summary>
        public string Address { get; set; }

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

                // Check time must fit an unsigned 16-bit value, 0 to 65535; "65536" or "-1" adds
                // an error.
                if (!ushort.TryParse(value, out _))
                {
                    // The same constant is stored as the error key and used for the resource
                    // lookup, so CultureChanged can look the message up again after a language
                    // switch.
                    _errorsViewModel.AddError(nameof(CheckTime), ValidationMessages.UShortConstraint, Language.TranslationSource.Instance[ValidationMessages.UShortConstraint]);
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
        /// Read straight from the error container, so nothing is cached in this class.
        /// </summary>
        public bool HasErrors => _errorsViewModel.HasErrors;
        public string Id { get; set; }

        private bool _isBroadcasting;

        /// <summary>
        /// End devices are broadcasting to coordinator.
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
        
        public IModemInfo ModemInfo { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                
                // Old errors are cleared first so each assignment holds only the errors of the new
                // value.
                _errorsViewModel.CleanErrors(nameof(Name));

                // Null and "" both count as empty and add the same keyed error.
                if (string.IsNullOrEmpty(value))
                {
                    _errorsViewModel.AddError(nameof(Name), ValidationMessages.StringNullOrEmpty, Language.TranslationSource.Instance[ValidationMessages.StringNullOrEmpty]);
                }

                // A null name gets only the empty error; a 31-character name gets the too-long
                // error.
                if (value?.Length > 30)
                {
                    _errorsViewModel.AddError(nameof(Name), ValidationMessages.StringTooLong, Language.TranslationSource.Instance[ValidationMessages.StringTooLong]);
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

        public string PreSharedKey
        {
            get => _preSharedKey;
            set
            {
                _preSharedKey = value;

                _errorsViewModel.CleanErrors(nameof(PreSharedKey));

                // Only emptiness is checked; any non-empty key is accepted whatever its length or
                // format.
                if (string.IsNullOrEmpty(value))
                {
                    _errorsViewModel.AddError(nameof(PreSharedKey), ValidationMessages.StringNullOrEmpty, Language.TranslationSource.Instance[ValidationMessages.StringNullOrEmpty]);
                }

                OnPropertyChanged(nameof(PreSharedKey));
            }
        }
        public ICommand SaveEdit { get; set; }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                _serialNumber = value;

                _errorsViewModel.CleanErrors(nameof(SerialNumber));

                // Because of the else branch, a value gets at most one error: an empty value gets
                // only the empty error and never the length error.
                if (string.IsNullOrEmpty(value))
                {
                    _errorsViewModel.AddError(nameof(SerialNumber), ValidationMessages.StringNullOrEmpty, Language.TranslationSource.Instance[ValidationMessages.StringNullOrEmpty]);
                }
                else if (value?.Length > ValidationConstants.SerialNumberLength)
                {
                    // The limit comes from ValidationConstants.SerialNumberLength; a value exactly
                    // that long passes.
                    _errorsViewModel.AddError(nameof(SerialNumber), ValidationMessages.StringTooLong, Language.TranslationSource.Instance[ValidationMessages.StringTooLong]);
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
        /// Only the listed properties are rebuilt, and only when at least one error exists; with no
        /// errors the method just formats and returns the title.
        /// </summary>
        public override string CultureChanged()
        {
            if (_errorsViewModel.HasErrors)
            {
                foreach (var prop in PropsAffectedByCultureChange)
                {
                    // Error keys are read before clearing, because clearing removes them.
                    var keys = _errorsViewModel.GetErrorsKeys(prop);

                    _errorsViewModel.CleanErrors(prop);

                    foreach (var key in keys)
                    {
                        // The stored key doubles as the resource key, so the message is rebuilt in
                        // the new language.
                        _errorsViewModel.AddError(prop, key, Language.TranslationSource.Instance[key]);
                    }
                }
            }
            // The title uses the coordinator name stored in the repository, not the unsaved edit
            // in this view model.
            return String.Format(Language.TranslationSource.Instance[PageTitles.CoordinatorTitle], _networkRepository.Network.Coordinator.Name);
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
