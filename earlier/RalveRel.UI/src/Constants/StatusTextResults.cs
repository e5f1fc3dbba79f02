namespace RalveRel.UI.Constants
{
    /* !!! IMPORTANT !!!
     * Don't EVER change the value of the constants! Don't CHANGE
     * names either. The local dictionaries will all break if you
     * do. If you need to change one and it's already in use, add
     * a new constant and change all the references. and change
     * the dictionaries for each language.
     */

    internal static class StatusTextResults
    {
        /// <summary>
        /// These keys name outcomes shown in the status text; each must exist in every language
        /// dictionary.
        /// </summary>
        public const string DeviceConfigured = "DeviceConfigured";
        public const string DeviceConnected = "DeviceConnected";
        public const string DeviceDisconnected = "DeviceDisconnected";
        public const string DeviceMapped = "DeviceMapped";
        /// <summary>
        /// One key covers both creating and mapping a node, so it is a single message, not two
        /// combined.
        /// </summary>
        public const string NodeCreatedAndMapped = "NodeCreatedAndMapped";
    }
}
