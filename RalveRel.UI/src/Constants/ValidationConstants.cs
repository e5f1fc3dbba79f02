/*
 * Two byte length limits, for description and serial number, each 30.
 */
namespace RalveRel.UI.Constants
{
    internal static class ValidationConstants
    {
        public const byte DescriptionLength = 30;
        public const byte SerialNumberLength = 30;
    }
}
