/*
 * Turns the tables of a DataSet into request bodies for publishing. Each audit method reads one
 * named table and maps every row to an item with its CreatedOn and CreatedOnSequence, parsed from
 * the cell's string form. The product method projects the ProductNumber column into a list. The
 * methods are static and share no state, so they can be called in any order.
 */
using System;
using System.Data;
using System.Linq;
using Jalnotec.Integration.JalteNo.Models;

namespace Jalnotec.Integration.JalteNo.Factories
{
    public static class JalteNoPublishRequestFactory
    {
        public static PublishPropertyAuditsRequest GetPublishPropertyAuditsRequest(DataSet dataSet)
        {
            // The DataSet must hold a table with exactly this name, because Tables[string] returns
            // null for an unknown name and reading Rows then throws. An empty table yields a
            // request with an empty list.
            var dataTable = dataSet.Tables["PropertyAudit"];

            var request = new PublishPropertyAuditsRequest();

            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Both cells go through ToString and are parsed with the current culture. A DBNull
                // cell becomes an empty string and fails to parse, while a sequence cell holding 7
                // gives CreatedOnSequence 7.
                request.PropertyAudits.Add(new PublishPropertyAuditsRequest.PropertyAudit
                {
                    CreatedOn = DateTimeOffset.Parse(dataRow["CreatedOn"].ToString()),
                    CreatedOnSequence = int.Parse(dataRow["CreatedOnSequence"].ToString())
                });
            }

            return request;
        }

        public static PublishCategoryTreeAuditsRequest GetPublishCategoryTreeAuditsRequest(DataSet dataSet)
        {
            var dataTable = dataSet.Tables["CategoryTreeAudit"];

            var request = new PublishCategoryTreeAuditsRequest();

            foreach (DataRow dataRow in dataTable.Rows)
            {
                request.CategoryTreeAudits.Add(new PublishCategoryTreeAuditsRequest.CategoryTreeAudit
                {
                    CreatedOn = DateTimeOffset.Parse(dataRow["CreatedOn"].ToString()),
                    CreatedOnSequence = int.Parse(dataRow["CreatedOnSequence"].ToString())
                });
            }

            return request;
        }

        public static PublishCategoryTreePropertyAuditsRequest GetPublishCategoryTreePropertyAuditsRequest(DataSet dataSet)
        {
            var dataTable = dataSet.Tables["CategoryTreePropertyAudit"];

            var request = new PublishCategoryTreePropertyAuditsRequest();

            foreach (DataRow dataRow in dataTable.Rows)
            {
                request.CategoryTreePropertyAudits.Add(new PublishCategoryTreePropertyAuditsRequest.CategoryTreePropertyAudit
                {
                    CreatedOn = DateTimeOffset.Parse(dataRow["CreatedOn"].ToString()),
                    CreatedOnSequence = int.Parse(dataRow["CreatedOnSequence"].ToString())
                });
            }

            return request;
        }

        public static PublishProductsRequest GetPublishProductsRequest(DataSet dataSet)
        {
            var dataTable = dataSet.Tables["Product"];

            // Field<string> returns null for a DBNull cell, so null entries can reach
            // ProductNumbers.
            return new PublishProductsRequest
            {
                ProductNumbers = dataTable.AsEnumerable().Select(o => o.Field<string>("ProductNumber")).ToList()
            };
        }
    }
}
