using System.Collections.Generic;

#nullable enable

namespace RalveRel.UI.Core.Extensions
{
    public static class LinkedListExtensions
    {
        /// <summary>
        /// Gets next node, or first node of list if <paramref name="node"/> is last node
        /// </summary>
        /// <param name="node"> Node to get next </param>
        public static LinkedListNode<T>? Next<T>(this LinkedListNode<T>? node)
        {
            // A node removed from its list has a null List, so it gets null instead of wrapping.
            if (node is not null && node.List is not null)
            {
                // The list wraps around: the last node's successor is the first, so a one-node
                // list returns the same node.
                return node.Next ?? node.List.First;
            }

#pragma warning disable CS8603 // Possible null reference return.
            return default;
#pragma warning restore CS8603 // Possible null reference return.
        }
    }
}
