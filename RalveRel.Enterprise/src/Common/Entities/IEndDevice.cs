/*
 * Extends INode with a unicasting flag and a nullable PeerId holding another node's Id.
 */
using System;

namespace RalveRel.Enterprise.Common.Entities;

public interface IEndDevice : INode
{
    Boolean IsUnicasting { get; set; }
    Int32? PeerId { get; set; }
}
