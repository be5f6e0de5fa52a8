/*
 * Covers the object extension methods: JSON bytes and text, JSON cloning, attribute lookup on enum
 * members, joining exception messages, and reflection over type hierarchies. It also covers the
 * Not combinator and text-based OrderBy. Pricing has a self-reference and a list set by its
 * initializer, to test cloning. Row gives simple properties for JSON and queries.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Common.Extensions;
    using Xunit;

    public class ObjectExtensionsTests
    {
        public class Pricing
        {
            public decimal Price { get; set; }

            public List<decimal> Breaks { get; set; } = new List<decimal> { 1m };

            public Pricing Parent { get; set; }
        }

        public class Row
        {
            public string Name { get; set; }

            public int Qty { get; set; }
        }

        private enum Recipient
        {
            [Description("Bill-to email")]
            BillToEmail,
            PrimarySalesRep
        }

        [Fact]
        public void JsonBytes_ComeBackAsTheSameType()
        {
            var bytes = new List<int> { 3, 1 }.ToByteArrayUsingJson();

            // The bytes come back as List<int>, so the element type survives the trip.
            Assert.Equal(new List<int> { 3, 1 }, bytes.ToObjectUsingJson() as List<int>);
            // Bytes of a List<string> don't come back as List<int>, and null bytes give null.
            Assert.Null(((object)new List<string> { "a" }.ToByteArrayUsingJson()).ToObjectUsingJson() as List<int>);
            Assert.Null(((byte[])null).ToObjectUsingJson());
        }

        [Fact]
        public void CloneUsingJson_IsADeepCopyThatReplacesConstructedLists()
        {
            var pricing = new Pricing { Price = 9.5m, Breaks = new List<decimal> { 5m, 10m } };
            // The object refers to itself, so the clone must stop at the loop instead of
            // recursing.
            pricing.Parent = pricing;

            var clone = pricing.CloneUsingJson();
            // Adding to the clone's list leaves the original alone. The initializer's 1m doesn't
            // reappear, so the serialized list replaces the constructed one instead of being
            // appended to it.
            clone.Breaks.Add(20m);

            Assert.Equal(9.5m, clone.Price);
            Assert.Equal(new[] { 5m, 10m, 20m }, clone.Breaks);
            Assert.Equal(new[] { 5m, 10m }, pricing.Breaks);
            // The self-reference comes back as null in the clone.
            Assert.Null(clone.Parent);
        }

        [Fact]
        public void ToJson_CamelCasesOnRequest_AndToExpandoReadsItBack()
        {
            var row = new Row { Name = "a", Qty = 2 };

            // With true, property names start lower case.
            Assert.Equal("{\"name\":\"a\",\"qty\":2}", row.ToJson(true));
            dynamic expando = row.ToJson().ToExpando();
            Assert.Equal("a", (string)expando.Name);
            // Whole numbers come back as long through the expando.
            Assert.Equal(2L, (long)expando.Qty);
        }

        [Fact]
        public void GetAttribute_ReadsTheMembersAttributeOrNull()
        {
            Assert.Equal("Bill-to email", Recipient.BillToEmail.GetAttribute<DescriptionAttribute>()?.Description);
            Assert.Null(Recipient.PrimarySalesRep.GetAttribute<DescriptionAttribute>());
        }

        [Fact]
        public void GetFullErrorMessage_JoinsInnerMessagesOutermostFirst()
        {
            var exception = new InvalidOperationException("A", new ArgumentException("B", new Exception("C")));

            Assert.Equal("A Inner Exception: B Inner Exception: C", exception.GetFullErrorMessage());
        }

        [Fact]
        public void Queries_NegatePredicatesAndSortByText()
        {
            var rows = new[] { new Row { Name = "b", Qty = 1 }, new Row { Name = "a", Qty = 5 }, new Row { Name = "c", Qty = 5 } }.AsQueryable();
            System.Linq.Expressions.Expression<Func<Row, bool>> large = o => o.Qty > 2;

            // Not negates Qty > 2, keeping only the row with Qty 1.
            Assert.Equal(new[] { "b" }, rows.Where(large.Not()).Select(o => o.Name));
            // The sort text is a comma list of property names, each with optional DESC. The Qty 5
            // rows come first, ties broken by Name.
            Assert.Equal(new[] { "a", "c", "b" }, rows.OrderBy("Qty DESC, Name").Select(o => o.Name));
            // An unknown property throws when the query runs, which ToList forces.
            Assert.ThrowsAny<Exception>(() => rows.OrderBy("Missing").ToList());
        }

        [Fact]
        public void IsSubclassOfRawGeneric_FollowsTheBaseTypes()
        {
            // Derived's base is List<int>, whose open form is List<>, so it counts. List<int>
            // itself doesn't, because only base types are checked.
            Assert.True(typeof(Derived).IsSubclassOfRawGeneric(typeof(List<>)));
            Assert.False(typeof(List<int>).IsSubclassOfRawGeneric(typeof(List<>)));
            Assert.Equal(typeof(Derived), typeof(Derived).GetEntityType());
            // GetObjectType returns the type's short name.
            Assert.Equal("Derived", typeof(Derived).GetObjectType());
        }

        private class Derived : List<int>
        {
        }
    }
}
