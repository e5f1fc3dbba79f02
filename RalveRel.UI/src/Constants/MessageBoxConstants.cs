/*
 * Holds string constants for message-box texts and captions, most of them named after exception
 * types. Each value is exactly its member's own name.
 */
namespace RalveRel.UI.Constants
{
    internal static class MessageBoxConstants
    {
        /// <summary>
        /// Plain message names pair with Caption variants, such as ActionSuccessful with
        /// ActionSuccessfulCaption.
        /// </summary>
        public const string ActionSuccessful = "ActionSuccessful";
        public const string ActionSuccessfulCaption = "ActionSuccessfulCaption";
        public const string CLRException = "CLRException";
        public const string DirectoryNotFoundException = "DirectoryNotFoundException";
        public const string IOException = "IOException";
        public const string NotSupportedException = "NotSupportedException";
        public const string ModemClientException = "ModemClientException";
        public const string PathException = "PathException";
        public const string PathTooLongException = "PathTooLongException";
        /// <summary>
        /// PortErrorCaption pairs with PortErrorText, while SaveFileExceptionCaption has no
        /// matching text constant here.
        /// </summary>
        public const string PortErrorCaption = "PortErrorCaption";
        public const string PortErrorText = "PortErrorText";
        public const string RepositoryException = "RepositoryException";
        public const string SaveFileExceptionCaption = "SaveFileExceptionCaption";
        public const string SecurityException = "SecurityException";
        public const string UnauthorizedAccessException = "UnauthorizedAccessException";
    }
}
