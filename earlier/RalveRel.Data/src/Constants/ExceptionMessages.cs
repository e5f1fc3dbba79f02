/*
 * Exception message texts; saving a network throws NetworkIsNull when none is loaded.
 */
namespace RalveRel.Data.Constants
{
    internal static class ExceptionMessages
    {
        internal const string IdNotExist = "The selected ID does not exist.";
        internal const string NetworkIsNull = "The network does not exist, is null.";
    }
}
