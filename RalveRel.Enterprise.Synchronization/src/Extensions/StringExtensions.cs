/*
 * Parses each character pair in the given base. With 16, "0AFF" gives 10 and 255, and an odd last
 * character is ignored.
 */
using System;
using System.Linq;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class StringExtensions
    {
        internal static byte[] ToByteArray(this string value, byte fromBase) =>
            Enumerable.Range(0, value.Length / 2).Select(x => Convert.ToByte(value.Substring(x * 2, 2), fromBase)).ToArray();
    }
}
