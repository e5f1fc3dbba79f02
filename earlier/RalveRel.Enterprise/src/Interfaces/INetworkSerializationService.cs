/*
 * Declares loading a network from string content and saving one to a file path.
 */
namespace RalveRel.Enterprise.Interfaces
{
    public interface INetworkSerializationService
    {
        void LoadNetwork(string content);
        void SaveNetwork(string filePath);
    }
}
