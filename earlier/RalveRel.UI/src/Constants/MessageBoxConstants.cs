namespace RalveRel.UI.Constants
{
    /* !!! IMPORTANT !!!
     * Don't EVER change the value of the constants! Don't CHANGE
     * names either. The local dictionaries will all break if you
     * do. If you need to change one and it's already in use, add
     * a new constant and change all the references. and change
     * the dictionaries for each language.
     */

    internal static class MessageBoxConstants
    {
        /// <summary>
        /// Each value equals its constant's name and is the key looked up in every language
        /// dictionary, so editing one orphans its translations.
        /// </summary>
        public const string ActionSuccessful = "ActionSuccessful";
        public const string ActionSuccessfulCaption = "ActionSuccessfulCaption";
        /// <summary>
        /// Keys for exception messages are named after the exception type they describe, so a
        /// handler can pick the text matching what it caught.
        /// </summary>
        public const string CLRException = "CLRException";
        public const string DirectoryNotFoundException = "DirectoryNotFoundException";
        public const string IOException = "IOException";
        public const string NotSupportedException = "NotSupportedException";
        public const string ModemClientException = "ModemClientException";
        public const string PathException = "PathException";
        public const string PathTooLongException = "PathTooLongException";
        /// <summary>
        /// Caption and text are separate keys, so a message box looks up its title and body
        /// independently.
        /// </summary>
        public const string PortErrorCaption = "PortErrorCaption";
        public const string PortErrorText = "PortErrorText";
        public const string RepositoryException = "RepositoryException";
        public const string SaveFileExceptionCaption = "SaveFileExceptionCaption";
        public const string SecurityException = "SecurityException";
        public const string UnauthorizedAccessException = "UnauthorizedAccessException";
    }
}
