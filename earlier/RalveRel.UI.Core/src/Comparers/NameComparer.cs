/*
 * Orders strings by the integer in their third space-separated word, e.g. "a b 9" before "a b 10".
 */
using System;
using System.Collections.Generic;

namespace RalveRel.UI.Core.Comparers
{
    internal sealed class NameComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            var convertX = Convert.ToInt32(x.Split(' ')[2]);
            var convertY = Convert.ToInt32(y.Split(' ')[2]);

            return convertX < convertY ? -1 : convertX == convertY ? 0 : 1;
        }
    }
}
