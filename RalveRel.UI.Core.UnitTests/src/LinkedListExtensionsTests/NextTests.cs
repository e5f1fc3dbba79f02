/*
 * Tests the Next extension on LinkedListNode, which the cases show behaves circularly: a null node
 * yields null, a lone node yields itself, the last node yields the list's first node, and any
 * other node yields its successor. Lists are filled with nodes from the shared AutoFixture
 * instance, while the list and the node under test come from AutoData.
 */
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using RalveRel.UI.Core.Extensions;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.LinkedListExtensionsTests
{
    public class NextTests : IClassFixture<AutoFixtureOnly>
    {
        private readonly Fixture _fixture;

        public NextTests(AutoFixtureOnly fixture)
        {
            _fixture = fixture.AutoFixture;
        }

        [Fact]
        public void NodeIsNull()
        {
            // The nullable receiver checks that Next handles a null node instead of throwing.
            LinkedListNode<int>? node = null;
            var next = node.Next();
            Assert.Null(next);
        }

        [Theory, AutoData]
        public void SingleNode_ShouldReturnTheSame(LinkedList<int> list, LinkedListNode<int> onlyNode)
        {
            list.AddFirst(onlyNode);
            var next = onlyNode.Next();
            onlyNode.Should().BeEquivalentTo(next);
        }

        [Theory, AutoData]
        public void NodeIsLast_ShouldReturnFirst(LinkedList<int> list, int count, 
            LinkedListNode<int> newLast)
        {
            // The count generated nodes go in before newLast, so newLast is the tail and Next must
            // wrap to the head.
            foreach (var node in _fixture.CreateMany<LinkedListNode<int>>(count))
                list.AddLast(node);

            list.AddLast(newLast);
            var next = newLast.Next();
            list.First!.Should().BeEquivalentTo(next);
        }

        [Theory, AutoData]
        public void ShouldReturnNext(LinkedList<int> list, int count, int randomIndex,
            LinkedListNode<int> node)
        {

            // Keeps randomIndex below count, so the loop reaches the insertion point.
            if (randomIndex > count)
            {
                // ReSharper disable once SwapViaDeconstruction
                var temp    = randomIndex;
                randomIndex = count;
                count       = temp;
            }

            var index            = 0;
            LinkedListNode<int>? nextOfNode = null;
            // Example: with count 5 and randomIndex 2, node is appended just before the third
            // created node, giving c0, c1, node, c2, c3, c4, so Next should return c2.
            foreach (var createdNode in _fixture.CreateMany<LinkedListNode<int>>(count))
            {
                if (index == randomIndex)
                {
                    list.AddLast(node);
                    nextOfNode = createdNode;
                }

                list.AddLast(createdNode);
                index++;
            }

            var next = node.Next();
            // Node is inserted before the created node at randomIndex, which is its successor.
            next.Should().BeEquivalentTo(nextOfNode);
        }
    }
}
