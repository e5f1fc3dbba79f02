/*
 * Yields each value of an enum type as its name string, lazily, in the order Enum.GetValues
 * returns them.
 */
using System;
using System.Collections.Generic;

namespace RalveRel.UI.Utilities
{
    public static class EnumHelper
    {
        public static IEnumerable<string> ValueStringCollection<TEnum>()
            where TEnum : Enum
        {
            foreach (TEnum value in Enum.GetValues(typeof(TEnum)))
            {
                yield return value.ToString();
            }
        }
    }
}
