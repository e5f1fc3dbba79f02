/*
 * Loads a network from string content, but saves it to a file path.
 */
using System;

namespace RalveRel.Enterprise.Interfaces;

public interface INetworkSerializationService
{
    void LoadNetwork(String content);
    void SaveNetwork(String filePath);
}
