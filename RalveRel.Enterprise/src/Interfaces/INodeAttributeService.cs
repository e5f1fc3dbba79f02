/*
 * Supplies the next address, id, PSK and a name built from a base string.
 */
using System;

namespace RalveRel.Enterprise.Interfaces;

public interface INodeAttributeService
{
    UInt16 NextAddressInNetwork();

    Int32 NextIdInNetwork();

    String NextNameInNetwork(String @base);

    String NextPSK();
}
