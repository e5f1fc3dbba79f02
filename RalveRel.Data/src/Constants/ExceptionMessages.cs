/*
 * Holds the fixed message texts that NetworkRepository passes to RepositoryException.
 */
namespace RalveRel.Data.Constants
{
    internal static class ExceptionMessages
    {
        internal const string IdNotExist = "The selected ID does not exist.";
        internal const string NetworkIsNull = "The network does not exist, is null.";
    }
}
