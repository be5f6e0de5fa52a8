using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Helpers
{
    public static class CategoryExporterHelper
    {
        /// <summary>
        /// Categories in Jalnotec are 'Website Specific' and need the Website Column to create them appropriately.
        /// THis method figures out the WebsiteName from the data within each row and then appends a Website column + the website name to each category row
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="data"></param>
        /// <param name="exportObjects"></param>
        public static void AddWebsiteCategoryNameToCategoryData(IUnitOfWork unitOfWork, List<List<KeyValuePair<string, string>>>[] data, List<string> exportObjects)
        {
            // Get a list of guids associated with jalnotec categories
            var categoryRepository = unitOfWork.GetRepository<Data.Entities.Category>();

            // Loads every category once, keyed by Id, so each row's parent walk is a dictionary
            // lookup instead of a query per step.
            var categories = categoryRepository.GetTableAsNoTracking().Select(o => new { o.Id, o.ParentId, o.Name, WebsiteName = o.Website.Name }).ToDictionary(o => o.Id, o => o);

            foreach (var dataPage in data)
            {
                // Iterates over a copy of the page; the rows themselves are still changed in place
                // by adding columns.
                foreach (var categoryRow in dataPage.ToArray())
                {
                    // attributeType export object has a unique structure where the attribute type is separate and a subset of category is the category, which is a parent entity. This handles that case
                    var categoryGuidString = CategoryIsParentEntity(exportObjects)
                        ? categoryRow.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Category.Id")).Value
                        : categoryRow.First(o => o.Key.EqualsIgnoreCase("Id")).Value;

                    // Rows without a category Id (possible only in the parent-entity case, where
                    // FirstOrDefault is used) are left untouched.
                    if (categoryGuidString != null)
                    {
                        // Throws if the Id is not present in the loaded categories.
                        var categoryGuid = categoryGuidString.ToGuid();
                        // starting wiht the last category on the row in the file (the furthest right), this gets the full path of that category down to the website by following the parent id
                        var categoryPath = categories[categoryGuid];
                        var categoryNamePath = string.Empty;
                        // Ids already walked through; seeing one again means the parent links form
                        // a cycle, and the walk ends there as if at a root.
                        var visitedNodes = new HashSet<Guid>();

                        while (true)
                        {
                            // At the root (or a repeated node) the website name is prefixed, so
                            // the path reads e.g. "Shop:Root:Child:Leaf" for a leaf three levels
                            // deep; TrimEnd drops the trailing colon left by the loop.
                            if (!categoryPath.ParentId.HasValue || visitedNodes.Contains(categoryPath.Id))
                            {
                                // this is the root of the tree, so we add the website and exit the while loop. We're also using it as a check for loops in the category tree. 
                                categoryNamePath = (categoryPath.WebsiteName + ":" + categoryPath.Name + ":" + categoryNamePath).TrimEnd(':');
                                break;
                            }
                            
                            visitedNodes.Add(categoryPath.Id);
                            // Each step prepends the current name, so the path builds from leaf up
                            // to root.
                            categoryNamePath = categoryPath.Name + ":" + categoryNamePath;
                            //we're still working our way up here.
                            categoryPath = categories[categoryPath.ParentId.Value];
                        }

                        // Element 0 is the website name, and elements 1 onward are category names
                        // from root to leaf. A category name containing ':' would add extra
                        // elements.
                        var splitNamePath = categoryNamePath.Split(':');

                        // Categories are unique to a website and so the Category Types and Categories export templates all have a 'Website' column that we need to add data into
                        var websiteColumnName = CategoryIsParentEntity(exportObjects) ? "Category.Website" : "Website";

                        // nearly all categories need to have the full path to use them within import files so this method taks the computed path and shoves it into each row above.
                        var currentWebsiteIndex = categoryRow.FindIndex(o => o.Key.EqualsIgnoreCase(websiteColumnName));
                        // this deals with duplicate 'Website' columns, which cause headaches for import
                        if (currentWebsiteIndex != -1)
                        {
                            // Any existing Website value is replaced by the computed one, which is
                            // appended at the end of the row.
                            categoryRow.RemoveAt(currentWebsiteIndex);
                        }
                        
                        // then it adds the website and each path element to each row
                        categoryRow.Add(new KeyValuePair<string, string>(websiteColumnName, splitNamePath[0].Trim()));
                        // Produces Category1.Name (root) through CategoryN.Name (leaf), so the
                        // column count follows the depth of the deepest category.
                        for (int categoryIndex = 1; categoryIndex < categoryNamePath.Split(':').Length; categoryIndex++)
                        {
                            categoryRow.Add(new KeyValuePair<string, string>(CategoryIsParentEntity(exportObjects) ? $"Category.Category{categoryIndex}.Name" : $"Category{categoryIndex}.Name", splitNamePath[categoryIndex].Trim()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Category exports are dynamically sized based on the size of the tree within the websites. This finds the row with the most category columns and then groups the rest of the rows to match.
        /// Empty strings are created within the column for the corresponding row if the row has less than the maximum number of category columns
        /// </summary>
        /// <param name="data"></param>
        public static void AddMissingCategoryColumnsToEachRow(List<List<KeyValuePair<string, string>>>[] data, List<string> exportObjects)
        {
            // The widest row across all pages decides how many CategoryN.Name columns every row
            // receives.
            var numberOfCategoryColumns = GetMaxNumberOfCategoryColumns(data);

            foreach (var dataPage in data)
            {
                foreach (var categoryRow in dataPage.ToArray())
                {
                    for (var i = 1; i <= numberOfCategoryColumns; i++)
                    {
                        var categoryColumnName = CategoryIsParentEntity(exportObjects) ? $"Category.Category{i}.Name" : $"Category{i}.Name";
                        // Exact, case-sensitive match; missing columns are appended with empty
                        // values, so rows do not keep a shared column order.
                        if (!categoryRow.Any(o => o.Key.Equals(categoryColumnName)))
                        {
                            categoryRow.Add(new KeyValuePair<string, string>(categoryColumnName, string.Empty));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the total number of category columns given to the exporter for each export query. In most cases this will be the max category columns returned by the category query
        /// However, for item exports it requires checking each row as an item may have multiple non category related exports appended on, e.g. item provinces.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static int GetMaxNumberOfCategoryColumns(List<List<KeyValuePair<string, string>>>[] data)
        {
            var maxNumberOfCategoryColumns = 0;
            // Single digit only: Category10.Name and beyond are not counted, and the unescaped '.'
            // matches any character.
            var categoryColumns = new System.Text.RegularExpressions.Regex(@".*Category[0-9].Name");
            foreach (var dataPage in data)
            {
                // The running maximum is carried between pages through the Concat; an empty page
                // keeps the previous value.
                maxNumberOfCategoryColumns = dataPage.ToArray().Select(categoryRow => categoryRow.Count(o => categoryColumns.IsMatch(o.Key))).Concat(new[] { maxNumberOfCategoryColumns }).Max();
            }

            return maxNumberOfCategoryColumns;
        }

        /// <summary>
        /// Adds Website and CategoryNames columns to the headers/columns array given to the exporter
        /// </summary>
        /// <param name="data"></param>
        /// <param name="columns"></param>
        /// <param name="exportObjects"></param>
        public static void AddWebsiteAndCategoryNamesToColumnList(List<List<KeyValuePair<string, string>>>[] data,
            List<string> columns, List<string> exportObjects)
        {
            var colunmsList = new List<string>();

            var websiteColumnName = CategoryIsParentEntity(exportObjects) ? "Category.Website" : "Website";
            if (!columns.Contains(websiteColumnName, StringComparer.OrdinalIgnoreCase))
            {
                colunmsList.Add(websiteColumnName);
            }

            var categoryColumns = new System.Text.RegularExpressions.Regex(@".*Category[0-9].Name");
            // The category columns are taken from the first row of the first non-empty page only,
            // so they assume AddMissingCategoryColumnsToEachRow has already evenly padded the
            // rows.
            var categoryColumnList = data.SelectMany(dataPage => dataPage).FirstOrDefault()?.Where(o => categoryColumns.IsMatch(o.Key)).Select(o => o.Key).ToList() ?? new List<string>();

            colunmsList.AddRange(categoryColumnList);

            // before we insert the categories, website, and parentCategory into the header/columns we need to figure out where to put them.
            int? insertIndex = null;
            // Case-sensitive lookup; the "parent" header is replaced by the website and category
            // columns in its place.
            if (columns.Contains("parent"))
            {
                insertIndex = columns.IndexOf("parent");
            }
            else if (exportObjects.Count > 1 && exportObjects[0].EqualsIgnoreCase("attributeType") && exportObjects[1].EqualsIgnoreCase("categoryAttributeTypes"))
            {
                // For attribute type exports the "category" header is replaced instead.
                insertIndex = columns.IndexOf("category");
                // if category is not found, simply does not add category columns
                if (insertIndex == -1)
                {
                    return;
                }
            }

            if (insertIndex != null)
            {
                columns.RemoveAt(insertIndex.Value);

            }
            // then we insert the category, parent, and website columns into required columns. And if there is no index the category, parent, and website columns are inserted at the beginning of the column list.
            columns.InsertRange(insertIndex ?? 0, colunmsList);
        }

        private static bool CategoryIsParentEntity(List<string> exportObjects)
        {
            // True for attributeType with categoryAttributeTypes, or when Category is the first of
            // at least two export objects. This selects the "Category." prefixed column names.
            return exportObjects.Count > 1 && exportObjects[0].EqualsIgnoreCase("attributeType") &&
                   exportObjects[1].EqualsIgnoreCase("categoryAttributeTypes") || exportObjects.Count > 1 && exportObjects[0].EqualsIgnoreCase("Category");
        }
    }
}
