/*
 * Lets the user export the network through a save dialog. Execute opens a dialog that starts at
 * the desktop and, if a file is chosen, passes its path to the serialization service's
 * SaveNetwork. The command is enabled only while the repository reports a non-empty network, and
 * WPF asks again through CommandManager.RequerySuggested. The listed path, file-system, security
 * and repository exceptions become localized message boxes. SaveFailed records whether the chosen
 * file was left unwritten.
 */
using System;
using RalveRel.Enterprise.Interfaces;
using System.Windows.Input;
using Microsoft.Win32;
using RalveRel.UI.Constants;
using RalveRel.UI.Language;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.Data.Exceptions;
using System.Windows;
using System.IO;
using System.Security;

namespace RalveRel.UI.Commands.Navigation
{
    /// <summary>
    /// Writes the whole network to a JSON file the user picks. It is offered only when the network
    /// holds something.
    /// </summary>
    public sealed class JsonExportCommand : ICommand
    {
        /// <summary>
        /// Does the actual writing; Execute hands it only the chosen path, so the file's content is
        /// decided by this service.
        /// </summary>
        private readonly INetworkSerializationService _networkJsonService;
        /// <summary>
        /// Read only by CanExecute, to check whether there is anything to export.
        /// </summary>
        private readonly INetworkRepository _networkRepository;

        public JsonExportCommand(INetworkSerializationService networkJsonService, INetworkRepository networkRepository)
        {
            _networkJsonService = networkJsonService;
            _networkRepository = networkRepository;
        }

        /// <summary>
        /// Forwarded to CommandManager.RequerySuggested, so the command never raises the event
        /// itself. WPF re-asks CanExecute at its own requery points, which is how the command
        /// becomes enabled once the network gains content.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// True when the last Execute chose a file but could not write it.
        /// </summary>
        public bool SaveFailed { get; private set; }

        public bool CanExecute(object _)
        {
            return !_networkRepository.IsNetworkEmpty();
        }

        public void Execute(object _)
        {
            // Reset at the start so a failure from an earlier run does not carry over when the
            // dialog is cancelled.
            SaveFailed = false;
            var saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                Title = "Export network configuration to some format you will probably never understand",
                Filter = "JSON Files (*.json)|*.json",
                DefaultExt = "json"
            };

            bool? result = saveFileDialog.ShowDialog();

            // A cancelled or closed dialog gives false or null, and the method then does nothing.
            if (result == true)
            {
                if(saveFileDialog.FileName != string.Empty)
                {
                    // Every expected failure is shown to the user and then ends the method, so no
                    // exception from SaveNetwork of these kinds reaches the caller.
                    try
                    {
                        // Set before the call and cleared only after SaveNetwork returns, so any
                        // exception, caught below or not, leaves SaveFailed true.
                        SaveFailed = true;
                        _networkJsonService.SaveNetwork(saveFileDialog.FileName);
                        SaveFailed = false;
                    }
                    
                    catch (RepositoryException ex)
                    {
                        // RepositoryException supplies its own message; every other case shows
                        // fixed localized text under the save-file caption.
                        MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.RepositoryException], MessageBoxButton.OK);
                        return;
                    }

                    catch (ArgumentException)
                    {
                        MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.PathException], TranslationSource.Instance[MessageBoxConstants.SaveFileExceptionCaption], MessageBoxButton.OK);
                        return;
                    }

                    catch (PathTooLongException)
                    {
                        // PathTooLongException and DirectoryNotFoundException are subclasses of
                        // IOException, so their catches must stay above the IOException catch.
                        // Placed after it, they would be unreachable and the compiler rejects that
                        // order.
                        MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.PathTooLongException], TranslationSource.Instance[MessageBoxConstants.SaveFileExceptionCaption], MessageBoxButton.OK);
                        return;
                    }

                    catch (DirectoryNotFoundException)
                    {
                        MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.DirectoryNotFoundException], TranslationSource.Instance[MessageBoxConstants.SaveFileExceptionCaption], MessageBoxButton.OK);
                        return;
                    }

                    catch (IOException)
                    {
                        // Takes every remaining IOException, such as a file held open by another
                        // process.
                        MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.IOException], TranslationSource.Instance[MessageBoxConstants.SaveFileExceptionCaption], MessageBoxButton.OK);
                        return;
                    }

                    catch (UnauthorizedAccessException)
                    {
                        MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.UnauthorizedAccessException], TranslationSource.Instance[MessageBoxConstants.SaveFileExceptionCaption], MessageBoxButton.OK);
                        return;
                    }

                    catch (NotSupportedException)
                    {
                        MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.NotSupportedException], TranslationSource.Instance[MessageBoxConstants.SaveFileExceptionCaption], MessageBoxButton.OK);
                        return;
                    }

                    catch (SecurityException)
                    {
                        MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.SecurityException], TranslationSource.Instance[MessageBoxConstants.SaveFileExceptionCaption], MessageBoxButton.OK);
                        return;
                    }
                }
            }
        }
    }
}
