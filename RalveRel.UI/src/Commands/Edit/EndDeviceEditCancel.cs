using System;
using System.Linq;
using System.Windows.Input;

using AutoMapper;

using RalveRel.Enterprise.Common.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Edit
{
    /// <summary> Defines a basic association between view-model and board mechanics. </summary>
    /// <remarks> Encapsulates the action of cancellation of user edit on an <see cref="EndDeviceUserControlViewModel"/>. </remarks>    
    public sealed class EndDeviceEditCancel : ICommand
    {
        /// <summary> An <see cref="IMapper"/> dependency. </summary>
        private readonly IMapper _mapper;
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> <see cref="EndDeviceEditCancel"/> constructor. </summary>        
        public EndDeviceEditCancel(IMapper mapper, INetworkRepository networkRepository)
        {
            // The stored entity is the reference point for a cancel, so the mapper and repository
            // are held here.
            _mapper = mapper;
            _networkRepository = networkRepository;
        }
        /// <summary> See: <see cref="ICommand.CanExecuteChanged"/> </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
        /// <summary> See: <see cref="ICommand.CanExecute(object?)"/> </summary>
        public bool CanExecute(object c) => true;
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            if (parameter is not EndDeviceUserControlViewModel viewmodel)
            {
                return;
            }
            // Id is held as text on the view-model; int.Parse throws on empty or non-numeric text
            // instead of skipping the reset.
            int id = int.Parse(viewmodel.Id);
            if (_networkRepository.TryFindNode(n => n.Id == id, out INode node))
            {
                // Mapping the stored end device over the view-model discards every unsaved edit;
                // if no node has that id, the view-model is left as it is.
                _mapper.Map((IEndDevice)node, viewmodel);
                // A stored "0" is shown as the first offered choice, so the selector always holds
                // a listed value; an empty list gives null.
                viewmodel.BaudRate = viewmodel.BaudRate == "0" ? viewmodel.BaudRateValues.FirstOrDefault() : viewmodel.BaudRate;
                viewmodel.DataBits = viewmodel.DataBits == "0" ? viewmodel.DataBitsValues.FirstOrDefault() : viewmodel.DataBits;
            }
        }
    }
}
