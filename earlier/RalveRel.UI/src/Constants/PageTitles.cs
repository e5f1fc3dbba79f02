namespace RalveRel.UI.Constants
{
    /* !!! IMPORTANT !!!
     * Don't EVER change the value of the constants! Don't CHANGE
     * names either. The local dictionaries will all break if you
     * do. If you need to change one and it's already in use, add
     * a new constant and change all the references. and change
     * the dictionaries for each language.
     */

    internal static class PageTitles
    {
        /// <summary>
        /// Unlike the other titles, this value differs from its name, so the dictionary key is the
        /// value, not the name.
        /// </summary>
        public const string Home = "RalveRel";
        /// <summary>
        /// The remaining titles use their own names as keys, one entry per page in each language
        /// dictionary.
        /// </summary>
        public const string CoordinatorTitle = "CoordinatorTitle";
        public const string CreateNetwork = "CreateNetwork";
        public const string EndDeviceTitle = "EndDeviceTitle";
        public const string ModemsSummaryTitle = "ModemsSummaryTitle";
        public const string Network = "Network";
        public const string ProgramInformation = "ProgramInformation";
        public const string Synchronization = "Synchronization";
    }
}
