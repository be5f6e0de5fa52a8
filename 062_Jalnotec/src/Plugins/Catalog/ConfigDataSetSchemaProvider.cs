/*
 * Builds a fresh, empty DataSet schema with two tables for configurable items. ConfigSection is
 * keyed by SectionName, and SectionOption holds one row per option, keyed by SectionOptionId. A
 * relation on SectionName makes sections the parents of their options. Both default views sort by
 * SortOrder. Each call returns a new instance, so callers can fill it without affecting others.
 */
using System;
using System.Data;
using Jalnotec.Core.Interfaces.Plugins.Catalog;

namespace Jalnotec.Plugins.Catalog
{
    [Serializable]
    public class ConfigDataSetSchemaProvider : IConfigDataSetSchemaProvider
    {
        public virtual DataSet GetConfigDataSetSchema()
        {
            var dsKit = new DataSet("ConfigDataSet");
            var dtConfigSection = new DataTable("ConfigSection");
            dtConfigSection.Columns.Add("SectionName", typeof(string));
            dtConfigSection.Columns.Add("SortOrder", typeof(int));
            // The primary key makes SectionName unique: adding a second row with the same name
            // raises a constraint error.
            dtConfigSection.PrimaryKey = new DataColumn[]
                {
                    dtConfigSection.Columns["SectionName"]
                };
            // The sort applies to DefaultView only; the Rows collection keeps insertion order.
            dtConfigSection.DefaultView.Sort = "SortOrder";
            dsKit.Tables.Add(dtConfigSection);
            var dtSectionOption = new DataTable("SectionOption");
            dtSectionOption.Columns.Add("SectionOptionId", typeof(Guid));
            dtSectionOption.Columns.Add("SectionName", typeof(string));
            dtSectionOption.Columns.Add("ProductId", typeof(Guid));
            dtSectionOption.Columns.Add("SortOrder", typeof(int));
            dtSectionOption.Columns.Add("ProductName", typeof(string));
            dtSectionOption.Columns.Add("Description", typeof(string));
            dtSectionOption.Columns.Add("UseProductPrice", typeof(bool));
            dtSectionOption.Columns.Add("Price", typeof(decimal));
            dtSectionOption.Columns.Add("Quantity", typeof(decimal));
            dtSectionOption.Columns.Add("Selected", typeof(bool));
            dtSectionOption.PrimaryKey = new DataColumn[]
                {
                    dtSectionOption.Columns["SectionOptionId"]
                };
            dtSectionOption.DefaultView.Sort = "SortOrder";
            dsKit.Tables.Add(dtSectionOption);
            // Relations.Add creates constraints by default, so an option whose SectionName matches
            // no section is rejected while constraints are enforced.
            dsKit.Relations.Add("ConfigSection", dtConfigSection.Columns["SectionName"], dtSectionOption.Columns["SectionName"]);
            return dsKit;
        }
    }
}
