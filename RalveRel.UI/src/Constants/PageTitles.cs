/*
 * String constants for page titles. The builders pass EndDeviceTitle and ProgramInformation
 * through TranslationSource.
 */
namespace RalveRel.UI.Constants
{
    internal static class PageTitles
    {
        public const string CoordinatorTitle = "CoordinatorTitle";
        public const string CreateNetwork = "CreateNetwork";
        public const string EndDeviceTitle = "EndDeviceTitle";
        /// <summary>
        /// Unlike the rest, Home's value differs from its member name, and it is shown
        /// untranslated.
        /// </summary>
        public const string Home = "RalveRel";
        public const string ModemsSummaryTitle = "ModemsSummaryTitle";
        public const string Network = "Network";
        public const string ProgramInformation = "ProgramInformation";
        public const string Synchronization = "Synchronization";
    }
}
