/*
 * Exposes coordinator and end-device summaries for the modems summary page, plus commands for
 * double-clicking either list. CultureChanged supplies the translated page title. Each collection
 * notifies the view only when a new sequence is assigned to it.
 */
using System.Collections.Generic;
using System.Windows.Input;
using RalveRel.UI.Constants;
using RalveRel.UI.Core;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Language;

namespace RalveRel.UI.ViewModels
{
    public class ModemsSummaryUserControlViewModel : ViewModelBase
    {
        private IEnumerable<CoordinatorInfo> _coordinator;
        private IEnumerable<EndDeviceInfo> _endDevices;

        public IEnumerable<CoordinatorInfo> Coordinator
        {
            get => _coordinator;
            set
            {
                _coordinator = value;
                OnPropertyChanged(nameof(Coordinator));
            }
        }

        /// <summary>
        /// Like the other commands here, these are plain properties without notification and must
        /// be set before the view binds.
        /// </summary>
        public ICommand CoordinatorDoubleClick { get; set; }
        public ICommand EndDeviceDoubleClick { get; set; }

        public IEnumerable<EndDeviceInfo> EndDevices
        {
            get => _endDevices;
            set
            {
                _endDevices = value;
                OnPropertyChanged(nameof(EndDevices));
            }
        }

        /// <summary>
        /// Gives the translated page title for the current culture.
        /// </summary>
        public override string CultureChanged() => TranslationSource.Instance[PageTitles.ModemsSummaryTitle];
    }
}
