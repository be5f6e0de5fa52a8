/*
 * Covers the helpers that move data between DataSets, XML and plain objects. These are XML round
 * trips, copying a DataRow into an object by column name, building a DataTable from a list,
 * property copies, text-to-type conversion and numeric type checks. The nested Line class supplies
 * one property of each kind they handle: a Guid key, text, decimal, nullable int, enum and a
 * reference to another Line.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using Jalnotec.Common.Helpers;
    using Xunit;

    public class DataSetAndObjectHelperTests
    {
        public enum Status
        {
            Open,
            Closed
        }

        public class Line
        {
            public Guid Id { get; set; }

            public string Name { get; set; }

            public decimal Qty { get; set; }

            public int? Bin { get; set; }

            public Status Status { get; set; }

            public Line Parent { get; set; }
        }

        [Fact]
        public void DataSetXml_RoundTripsColumnTypes_AndBlankReadsAsEmpty()
        {
            var dataSet = new DataSet("Order");
            var table = dataSet.Tables.Add("OrderLine");
            table.Columns.Add("Qty", typeof(decimal));
            table.Rows.Add(2.5m);

            // The column must come back as decimal, so the XML carries column types and not just
            // text.
            var copy = XmlDatasetManager.ConvertXmlToDataset(XmlDatasetManager.ConvertDatasetToXml(dataSet));

            Assert.Equal(typeof(decimal), copy.Tables["OrderLine"].Columns["Qty"].DataType);
            Assert.Equal(2.5m, copy.Tables["OrderLine"].Rows[0]["Qty"]);
            // Whitespace-only XML gives an empty DataSet rather than a parse error.
            Assert.Empty(XmlDatasetManager.ConvertXmlToDataset(" ").Tables);
        }

        [Fact]
        public void CopyDataRowToObject_ConvertsByColumnName_SkippingExcludedAndNullColumns()
        {
            var table = new DataTable();
            // Every column is untyped text, so each value must be converted to its property's
            // type.
            table.Columns.Add("NAME");
            table.Columns.Add("Qty");
            table.Columns.Add("Bin");
            table.Columns.Add("Status");
            table.Columns.Add("Unknown");
            // The exclusion list holds lower-case name, yet NAME is skipped, so exclusion ignores
            // case. DBNull in Bin leaves the existing 7 in place, "3.5" becomes 3.5m, and "closed"
            // matches Closed regardless of case. Unknown matches no property and doesn't stop the
            // copy.
            table.Rows.Add("Bolt", "3.5", DBNull.Value, "closed", "x");
            var line = new Line { Bin = 7, Name = "old" };

            ObjectHelper.CopyDataRowToObject(table.Rows[0], line, new List<string> { "name" });

            Assert.Equal("old", line.Name);
            Assert.Equal(3.5m, line.Qty);
            Assert.Equal(7, line.Bin);
            Assert.Equal(Status.Closed, line.Status);
        }

        [Fact]
        public void GetDataTableFromList_HasSimpleColumnsAndTheParentKey()
        {
            var parentId = Guid.NewGuid();
            // The last two arguments add a column holding the same parent key on every row.
            var table = ObjectHelper.GetDataTableFromList(new ArrayList { new Line { Name = "Bolt", Parent = new Line() } }, typeof(Line), "CustomerOrderId", parentId);

            // The reference property Parent gets no column. The nullable Bin becomes an int
            // column, and its null value is stored as DBNull.
            Assert.False(table.Columns.Contains("Parent"));
            Assert.Equal(typeof(int), table.Columns["Bin"].DataType);
            Assert.Equal(DBNull.Value, table.Rows[0]["Bin"]);
            Assert.Equal("Bolt", table.Rows[0]["Name"]);
            Assert.Equal(parentId, table.Rows[0]["CustomerOrderId"]);
        }

        [Fact]
        public void SimplePropertyCopyObject_KeepsTheTargetsIdAndReferences()
        {
            var source = new Line { Id = Guid.NewGuid(), Name = "Bolt", Qty = 2, Parent = new Line() };
            var target = new Line { Id = Guid.NewGuid() };
            var targetId = target.Id;

            // With true passed, the target keeps its own Id. Parent, a reference property, isn't
            // copied, so the target's stays null.
            ObjectHelper.SimplePropertyCopyObject(source, target, true);

            Assert.Equal(targetId, target.Id);
            Assert.Equal("Bolt", target.Name);
            Assert.Equal(2, target.Qty);
            Assert.Null(target.Parent);
        }

        [Fact]
        public void TryConvertValue_ParsesInvariantText_AndReportsFailure()
        {
            // Parses "1.5" with a dot as 1.5m, enum names regardless of case, and empty text as
            // null for a nullable target. Unparseable text and null return false instead of
            // throwing.
            Assert.True(ObjectHelper.TryConvertValue("1.5", out decimal number));
            Assert.Equal(1.5m, number);
            Assert.True(ObjectHelper.TryConvertValue("closed", out Status status));
            Assert.Equal(Status.Closed, status);
            Assert.True(ObjectHelper.TryConvertValue("", out int? none));
            Assert.Null(none);
            Assert.False(ObjectHelper.TryConvertValue("abc", out int _));
            Assert.False(ObjectHelper.TryConvertValue(null, out bool _));
        }

        [Fact]
        public void NumericChecks_TellIntegersFromOtherNumbers()
        {
            // Integer means an integral type such as long. Decimal counts as numeric but not
            // integer, and numeric text or null is neither.
            Assert.True(ObjectHelper.IsIntegerType(5L));
            Assert.False(ObjectHelper.IsIntegerType(5m));
            Assert.True(ObjectHelper.IsNumericType(5m));
            Assert.False(ObjectHelper.IsNumericType("5"));
            Assert.False(ObjectHelper.IsNumericType(null));
        }
    }
}
