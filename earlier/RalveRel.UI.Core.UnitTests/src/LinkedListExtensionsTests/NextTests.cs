/*
 * Tests Next on a linked list node as a circular step. A null node throws, a lone node returns
 * itself, the last node wraps to the first, and any other node returns its successor.
 */
using System.Collections.Generic;
using AutoFixture.Xunit2;
using RalveRel.Common.Extensions;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.LinkedListExtensionsTests
{
    public class NextTests : IClassFixture<AutoFixtureOnly>
    {
        [Fact]
        public void NodeIsNull()
        {
            LinkedListNode<int>? node = null;

            // The extension must check its receiver, so a null node throws ArgumentNullException
            // instead of a NullReferenceException.
            Assert.Throws<System.ArgumentNullException>(() => node.Next());
        }

        [Theory]
        [AutoData]
        public void SingleNode_ShouldReturnTheSame(LinkedList<int> list, LinkedListNode<int> onlyNode)
        {
            // AutoData fills the list, so it is emptied first to leave onlyNode alone.
            list.Clear();
            list.AddLast(onlyNode);

            // With one node, wrapping from last to first lands on the node itself.
            Assert.Same(onlyNode, onlyNode.Next());
        }

        [Theory]
        [AutoData]
        public void NodeIsLast_ShouldReturnFirst(LinkedList<int> list, int count, LinkedListNode<int> newLast)
        {
            // Padding nodes are added before newLast, so newLast becomes the list's last node.
            for (int i = 0; i < count; i++)
            {
                list.AddLast(default(int));
            }
            list.AddLast(newLast);

            // list.First is the first item AutoData put in the list, because the padding and
            // newLast were appended after it.
            Assert.Same(list.First, newLast.Next());
        }

        [Theory]
        [AutoData]
        public void ShouldReturnNext(LinkedList<int> list, int count, int randomIndex, LinkedListNode<int> node)
        {
            for (int i = 0; i < count; i++)
            {
                list.AddLast(default(int));
            }
            // node sits second to last, so its successor is the default node added after it, the
            // list's last node.
            list.AddAfter(list.Last, node);
            list.AddLast(default(int));

            Assert.Same(list.Last, node.Next());
        }
    }
}
