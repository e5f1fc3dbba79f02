/*
 * Steps to the next node of a linked list and wraps from the last node back to the first.
 */
using System.Collections.Generic;

namespace RalveRel.UI.Core.Extensions
{
    public static class LinkedListExtensions
    {
        public static LinkedListNode<T> Next<T>(this LinkedListNode<T> node)
        {
            return node.Next ?? node.List.First;
        }
    }
}
