/*
 * Orders names only by the number at their end, so "Node2" sorts before "Node10", while the text
 * before the digits is ignored.
 */
using System;
using System.Collections.Generic;

#nullable disable


namespace RalveRel.UI.Core.Comparers
{
    internal sealed class NameComparer : IComparer<string>
    {
        private static readonly string _digits = "0123456789";

        public int Compare(string x, string y)
        {
            int xInt = ParseIntFromEnd(x);
            int yInt = ParseIntFromEnd(y);

            return xInt > yInt ? 1 :
                   xInt == yInt ? 0 :
                                  -1;
        }

        private static int ParseIntFromEnd(string value)
        {
            // The first digit found starts the number, so everything from it onward must be
            // digits: "A1B2" makes int.Parse throw a FormatException.
            var index = value.IndexOfAny(_digits.ToCharArray());

            if (index == -1)
            {
                throw new FormatException(nameof(value));
            }

            return int.Parse(value[index..]);
        }
    }
}
