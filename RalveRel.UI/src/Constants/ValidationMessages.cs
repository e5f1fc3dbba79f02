/*
 * String constants for validation messages, each equal to its own member name. The names cover
 * coordinator count, duplicates, empty or long strings, and uint and ushort limits.
 */
namespace RalveRel.UI.Constants
{
    internal static class ValidationMessages
    {
        public const string CoordinatorsCountConstraint = "CoordinatorsCountConstraint";
        public const string CoordinatorDuplicateAddress = "CoordinatorDuplicateAddress";
        public const string Duplicate = "Duplicate";
        public const string StringNullOrEmpty = "StringNullOrEmpty";
        public const string StringTooLong = "StringTooLong";
        public const string UIntConstraint = "UIntConstraint";
        public const string UShortConstraint = "UShortConstraint";
    }
}
