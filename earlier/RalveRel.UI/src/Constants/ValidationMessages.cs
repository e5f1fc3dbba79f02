namespace RalveRel.UI.Constants
{
    /* !!! IMPORTANT !!!
     * Don't EVER change the value of the constants! Don't CHANGE
     * names either. The local dictionaries will all break if you
     * do. If you need to change one and it's already in use, add
     * a new constant and change all the references. and change
     * the dictionaries for each language.
     */

    internal static class ValidationMessages
    {
        /// <summary>
        /// Each value is both a lookup key and the constant's own name, so renaming either breaks
        /// every language dictionary.
        /// </summary>
        public const string CoordinatorsCountConstraint = "CoordinatorsCountConstraint";
        public const string CoordinatorDuplicateAddress = "CoordinatorDuplicateAddress";
        public const string Duplicate = "Duplicate";
        public const string StringNullOrEmpty = "StringNullOrEmpty";
        public const string StringTooLong = "StringTooLong";
        /// <summary>
        /// Separate keys for uint and ushort let the message state the range of the type being
        /// checked.
        /// </summary>
        public const string UIntConstraint = "UIntConstraint";
        public const string UShortConstraint = "UShortConstraint";
    }
}
