/*
 * Checks that JsonTypeConverter.ConvertType copies the members that Node and NodeCopy share by
 * name, Name and Children, down a small tree. It checks that the child's Parent link back to the
 * root does not stop the copy, and that a null source gives null.
 */
namespace Jalnotec.Tests.Integration
{
    using System.Collections.Generic;
    using Jalnotec.Integration.Utilities;
    using Xunit;

    public class JsonTypeConverterTests
    {
        public class Node
        {
            public string Name { get; set; }

            public Node Parent { get; set; }

            public List<Node> Children { get; set; } = new List<Node>();
        }

        public class NodeCopy
        {
            public string Name { get; set; }

            public List<NodeCopy> Children { get; set; }
        }

        [Fact]
        public void ConvertType_CopiesSharedMembers_AndDropsReferenceLoops()
        {
            var root = new Node { Name = "root" };
            // The child's Parent points back at root, so the source graph is cyclic. NodeCopy has
            // no Parent, so only Name and nested Children can carry over.
            root.Children.Add(new Node { Name = "child", Parent = root });

            var copy = JsonTypeConverter.ConvertType<Node, NodeCopy>(root);

            Assert.Equal("root", copy.Name);
            Assert.Equal("child", Assert.Single(copy.Children).Name);
            Assert.Null(JsonTypeConverter.ConvertType<Node, NodeCopy>(null));
        }
    }
}
