using System;
using System.Windows.Input;

using AutoMapper;

using RalveRel.Enterprise.Common.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Edit
{
    /// <summary> Defines a basic association between view-models and board mechanics. </summary>
    /// <remarks> Encapsulates the action of saving user edit on an <see cref="EndDeviceUserControlViewModel"/> instances. </remarks>    
    public sealed class EndDeviceEditSave : ICommand
    {
        /// <summary> An <see cref="IMapper"/> dependency. </summary>
        private readonly IMapper _mapper;
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> See <see cref="EndDeviceEditSave.EndDeviceEditSave(IMapper, INetworkRepository)"/> </summary>
        public EndDeviceEditSave(IMapper mapper, INetworkRepository networkRepository)
        {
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
        public bool CanExecute(object? parameter)
        {
            // Saving is offered only while the view-model reports no validation errors.
            if (parameter is not EndDeviceUserControlViewModel viewmodel)
            {
                return false;
            }
            return !viewmodel.HasErrors;
        }
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            if (parameter is not EndDeviceUserControlViewModel vm)
            {
                return;
            }
            int id = int.Parse(vm.Id);
            if (!_networkRepository.TryFindNode(n => n.Id == id, out INode node))
            {
                return;
            }
            // A name already used by another end device stops the save before anything is copied,
            // so the stored node stays untouched.
            if (_networkRepository.IsEndDevicePropertyCollision(ed => ed.Name == vm.Name, id))
            {
                return;
            }
            var endDevice = (IEndDevice)node;
            // The peer is looked up before mapping, so a selected peer that is not found stops the
            // save with the stored node untouched.
            INode peerNode = null;
            if (vm.IsUnicasting && !_networkRepository.TryFindNode(n => n.Name == vm.SelectedPeer, out peerNode))
            {
                return;
            }
            _mapper.Map(vm, endDevice);
            if (vm.IsUnicasting)
            {
                endDevice.PeerId = peerNode.Id;
            }
            // The view-model and the entity are marked Configured together, only after every step
            // above succeeded.
            vm.State = endDevice.State = Enterprise.Common.Enums.NodeState.Configured;
        }
    }
}
