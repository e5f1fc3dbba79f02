/*
 * Holds the state of the network view: the coordinator and end-device lists, their delete and
 * normal visibility modes, the search fields, and the editable description and PAN id. Description
 * and PanId are validated on every set, and errors are recorded in an ErrorsViewModel whose
 * ErrorsChanged is relayed so WPF bindings see INotifyDataErrorInfo updates. The view's drop
 * handlers call OnNewCoordinator and OnNewEndDevice, which run the matching injected command first
 * and then assign new list instances so the setters raise change notifications. CultureChanged
 * re-translates stored errors and the end-device count when the language switches.
 */
using RalveRel.Enterprise.Common.Enums;
using RalveRel.UI.Constants;
using RalveRel.UI.Core;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Models;
using RalveRel.UI.Language;
using RalveRel.UI.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace RalveRel.UI.ViewModels
{
    public class NetworkUserControlViewModel : ViewModelBase, INotifyDataErrorInfo
    {
        private IEnumerable<ModemName> _coordinators;
        private string _description;
        private IEnumerable<ModemName> _endDevices;
        private string _endDevicesCount;
        private ErrorsViewModel _errorsViewModel;
        private Visibility _isCoordinatorDeleteMode;
        private Visibility _isCoordinatorNormalMode;
        private Visibility _isEndDeviceDeleteMode;
        private Visibility _isEndDeviceNormalMode;
        private string _nameSearchValue;
        private string _nodeStatusSearchValue;
        private string _panId;

        public NetworkUserControlViewModel()
        {
            _errorsViewModel = new ErrorsViewModel();
            // Forwards each error change from the ErrorsViewModel to this object's ErrorsChanged
            // event, which WPF listens to for validation display.
            _errorsViewModel.ErrorsChanged += ErrorsViewModelErrorsChanged;
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Static, so all instances share it; EnumHelper builds the NodeState string list again on
        /// each read.
        /// </summary>
        public static IEnumerable<string> NodeStates => EnumHelper.ValueStringCollection<NodeState>();

        public bool CanBeSaved => !HasErrors;
        public ICommand CancelEdit { get; set; }
        /// <summary>
        /// True only while Coordinators is empty. Any throws if Coordinators is still null, so the
        /// list must be assigned before a drop is checked.
        /// </summary>
        public bool CanDrop => !Coordinators.Any();
        public ICommand CoordinatorAdd { get; set; }
        public ICommand CoordinatorCancel { get; set; }
        public ICommand CoordinatorDelete { get; set; }
        public ICommand CoordinatorDragDropped { get; set; }

        public IEnumerable<ModemName> Coordinators
        {
            get => _coordinators;
            set
            {
                _coordinators = value;
                OnPropertyChanged(nameof(Coordinators));
            }
        }

        public ICommand CoordinatorSave { get; set; }

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                // Old Description errors are cleared first, so each set reports only the errors
                // for the new value.
                _errorsViewModel.CleanErrors(nameof(Description));
                // Each error is stored with its message key as well as its translated text, which
                // lets CultureChanged re-translate it later.
                if (string.IsNullOrEmpty(value))
                    _errorsViewModel.AddError(nameof(Description), ValidationMessages.StringNullOrEmpty, TranslationSource.Instance[ValidationMessages.StringNullOrEmpty]);
                // The null-conditional length makes a null value skip this check, because null is
                // already flagged as empty above. A value one character longer than
                // DescriptionLength gets the too-long error.
                if (value?.Length > ValidationConstants.DescriptionLength)
                    _errorsViewModel.AddError(nameof(Description), ValidationMessages.StringTooLong, TranslationSource.Instance[ValidationMessages.StringTooLong]);
                OnPropertyChanged(nameof(Description));
            }
        }

        public ICommand EndDeviceAdd { get; set; }
        public ICommand EndDeviceCancel { get; set; }
        public ICommand EndDeviceCheckAll { get; set; }
        public ICommand EndDeviceDelete { get; set; }
        public ICommand EndDeviceDragDropped { get; set; }

        public string EndDevicesCount
        {
            // The text is always rebuilt from the live count. For example, three end devices fill
            // the translated CurrentEndDevices template with 3. EndDevices must be set before this
            // is read.
            get => string.Format(TranslationSource.Instance["CurrentEndDevices"], EndDevices.Count());
            set
            {
                _endDevicesCount = value;
                OnPropertyChanged(nameof(EndDevicesCount));
            }
        }

        public ICommand EndDevicesFilterSearch { get; set; }
        public ICommand EndDevicesFilterCancel { get; set; }

        public IEnumerable<ModemName> EndDevices
        {
            get => _endDevices;
            set
            {
                _endDevices = value;
                OnPropertyChanged(nameof(EndDevices));
                // EndDevicesCount is derived from EndDevices, so its change is raised here too to
                // refresh the count text.
                OnPropertyChanged(nameof(EndDevicesCount));
            }
        }

        public ICommand EndDeviceSave { get; set; }
        public bool HasErrors => _errorsViewModel.HasErrors;

        /// <summary>
        /// These Visibility values also act as mode flags: the view's drop handlers refuse drops
        /// while the matching delete mode is Visible.
        /// </summary>
        public Visibility IsCoordinatorDeleteMode
        {
            get => _isCoordinatorDeleteMode;
            set
            {
                _isCoordinatorDeleteMode = value;
                OnPropertyChanged(nameof(IsCoordinatorDeleteMode));
            }
        }

        public Visibility IsCoordinatorNormalMode
        {
            get => _isCoordinatorNormalMode;
            set
            {
                _isCoordinatorNormalMode = value;
                OnPropertyChanged(nameof(IsCoordinatorNormalMode));
            }
        }

        public Visibility IsEndDeviceDeleteMode
        {
            get => _isEndDeviceDeleteMode;
            set
            {
                _isEndDeviceDeleteMode = value;
                OnPropertyChanged(nameof(IsEndDeviceDeleteMode));
            }
        }

        public Visibility IsEndDeviceNormalMode
        {
            get => _isEndDeviceNormalMode;
            set
            {
                _isEndDeviceNormalMode = value;
                OnPropertyChanged(nameof(IsEndDeviceNormalMode));
            }
        }

        public string NameSearchValue
        {
            get => _nameSearchValue;
            set
            {
                _nameSearchValue = value;
                OnPropertyChanged(nameof(NameSearchValue));
            }
        }

        public string NodeStatusSearchValue
        {
            get => _nodeStatusSearchValue;
            set
            {
                _nodeStatusSearchValue = value;
                OnPropertyChanged(nameof(NodeStatusSearchValue));
            }
        }

        public string PanId
        {
            get => _panId;
            set
            {
                _panId = value;
                _errorsViewModel.CleanErrors(nameof(PanId));
                // The raw text is stored whether or not it parses. UInt16.TryParse accepts whole
                // numbers from 0 to 65535, so "65535" passes, while "65536", "-1", an empty string
                // or null add the ushort error.
                var isValidValue = UInt16.TryParse(value, out var val);
                if (!isValidValue)
                    _errorsViewModel.AddError(nameof(PanId), ValidationMessages.UShortConstraint, TranslationSource.Instance[ValidationMessages.UShortConstraint]);
                OnPropertyChanged(nameof(PanId));
            }
        }

        public ICommand SaveEdit { get; set; }
        public ICommand ShowCoordinatorClick { get; set; }
        public ICommand ShowEndDeviceClick { get; set; }

        public override string CultureChanged()
        {
            // Re-translation runs only when errors exist. Property names come from NetworkModel,
            // so only errors filed under a name that NetworkModel also declares are rebuilt.
            if (_errorsViewModel.HasErrors)
            {
                foreach (var p in typeof(NetworkModel).GetProperties())
                {
                    // Keys are read before CleanErrors removes them, and each key is then re-added
                    // with its text looked up in the current language.
                    var keys = _errorsViewModel.GetErrorsKeys(p.Name);
                    _errorsViewModel.CleanErrors(p.Name);
                    foreach (var k in keys)
                        _errorsViewModel.AddError(p.Name, k, TranslationSource.Instance[k]);
                }
            }
            // Assigning the property raises the EndDevicesCount change so the bound text picks up
            // the new template.
            EndDevicesCount = string.Format(TranslationSource.Instance["CurrentEndDevices"], EndDevices.Count());
            // The returned string is the network page title in the new language.
            return TranslationSource.Instance[PageTitles.Network];
        }

        public IEnumerable GetErrors(string propertyName)
        {
            return _errorsViewModel.GetErrors(propertyName);
        }

        private void ErrorsViewModelErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(this, e);
        }

        public void OnNewCoordinator(ModemName modem)
        {
            // The injected EndDeviceDragDropped command runs first with the modem and must be
            // assigned, or this line throws a NullReferenceException.
            EndDeviceDragDropped.Execute(modem);
            // Only a Coordinator state is changed, to EndDevice; any other state is left as it
            // was.
            modem.State = modem.State == NodeState.Coordinator ? NodeState.EndDevice : modem.State;
            // New lists are built and assigned instead of changing the current ones, so each
            // setter raises its change notification. Remove drops the first item equal to the
            // modem and does nothing if none matches.
            var endDevicesList = EndDevices.ToList();
            endDevicesList.Remove(modem);
            EndDevices = endDevicesList;
            var coordinatorsList = Coordinators.ToList();
            coordinatorsList.Add(modem);
            Coordinators = coordinatorsList;
        }

        public void OnNewEndDevice(ModemName modem)
        {
            // CoordinatorDragDropped runs first with the modem and must be assigned before this is
            // called.
            CoordinatorDragDropped.Execute(modem);
            modem.State = modem.State == NodeState.Coordinator ? NodeState.EndDevice : modem.State;
            // Coordinators is replaced with an empty list instead of having this modem removed, so
            // every coordinator is dropped and CanDrop becomes true again.
            Coordinators = new List<ModemName>();
            var endDevicesList = EndDevices.ToList();
            endDevicesList.Add(modem);
            EndDevices = endDevicesList;
        }
    }
}
