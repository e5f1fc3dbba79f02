/*
 * Extends INode with one settable Boolean, IsBroadcasting, for coordinators.
 */
using System;

namespace RalveRel.Enterprise.Common.Entities;

public interface ICoordinator : INode
{
    Boolean IsBroadcasting { get; set; }
}
