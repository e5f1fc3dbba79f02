/*
 * Converts a string into a byte array of fixed size for modem keys and serial numbers.
 */
using System;
using System.Linq;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class StringExtensions
    {
        internal static byte[] ToByteArray(
          this string value,
          byte size
          )
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return Enumerable.Range(0, size)
                             .Select(x =>
                             {
                                 // The string is right-aligned. For "ABC" with size 5, the indices
                                 // run from -2 to 2, giving 0, 0, 'A', 'B', 'C'. A longer string
                                 // keeps only its last size characters.
                                 int index = x + value.Length - size;

                                 // checked throws OverflowException for any character whose code
                                 // is above 255.
                                 return index < 0 ? (byte)0 : checked((byte)value[index]);
                             })
                             .ToArray();
        }
    }
}
