/*
 * Holds two byte limits of 30, for description and serial-number lengths.
 */
namespace RalveRel.UI.Constants
{
    internal static class ValidationConstants
    {
        public const byte DescriptionLength = 30;
        public const byte SerialNumberLength = 30;
    }
}
