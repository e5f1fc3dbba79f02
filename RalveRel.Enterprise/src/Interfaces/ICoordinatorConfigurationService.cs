/*
 * A coordinator-specific INodeConfigurator that adds no members of its own.
 */
using RalveRel.Enterprise.Interfaces.Base;

namespace RalveRel.Enterprise.Interfaces;

public interface ICoordinatorConfigurationService : INodeConfigurator
{
}
