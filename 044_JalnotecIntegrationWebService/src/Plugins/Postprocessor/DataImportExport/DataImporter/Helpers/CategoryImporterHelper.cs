/*
 * Turns the category columns of an imported spreadsheet row into category ids. Categories are
 * addressed as "Website:Parent:Child" paths, which GetCategoryByWebsiteCategoryName resolves one
 * level at a time through the repositories. GetCategoryCollectionProperties reads one
 * comma-separated list column, emits indexed collection keys and removes that column.
 * GetCategoryProperty builds a single path from numbered Category1, Category2… name columns plus a
 * website column.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Helpers
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Interfaces;
	using Jalnotec.Integration.WebService.Resources;

	public static class CategoryImporterHelper
	{
		public static Dictionary<string, string> GetCategoryCollectionProperties(IUnitOfWork unitOfWork, string entityName, Dictionary<string, string> spreadsheetProperties)
		{
			var categoryCollectionProperties = new Dictionary<string, string>();
			// Matches the first key equal to "Category" or "Categories", ignoring case; the
			// matched key itself is kept so it can be removed later.
			var categoryName = spreadsheetProperties.FirstOrDefault(o =>
				o.Key.EqualsIgnoreCase("Category") || o.Key.EqualsIgnoreCase("Categories")).Key;
			if (categoryName != null)
			{
				var categoryStructure = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(categoryName))
					.Value;
				if (categoryStructure != null)
				{
					// A quoted split keeps commas inside quotes as part of one path and drops
					// blank entries. For example, Main:Shoes,"Main:Boots, Winter" yields two
					// paths.
					var categoryNames = categoryStructure.Split(true, true, ",");
					var index = 0;
					foreach (var categoryNameValue in categoryNames.Where(o => !o.IsBlank()))
					{
						var category = GetCategoryByWebsiteCategoryName(unitOfWork, categoryNameValue);
						if (category == null)
						{
							// Any unresolved category aborts the whole row. A path without a colon
							// throws earlier, inside the lookup.
							throw new DataException("Category " + categoryNameValue + " was not found.");
						}

						// Keys are numbered from 0 in list order, giving Collection.CategoryId.0,
						// Collection.CategoryId.1, and so on.
						categoryCollectionProperties.Add($"Collection.CategoryId.{index}",
							category.Id.ToString());
						index++;
					}

					// Removes the raw column from the caller's dictionary. This happens only when
					// the column had a non-null value.
					spreadsheetProperties.Remove(categoryName);
				}
			}

			return categoryCollectionProperties;
		}

		public static KeyValuePair<string, string> GetCategoryProperty(IUnitOfWork unitOfWork, string entityName, Dictionary<string, string> spreadsheetProperties)
		{
			// Takes the keys starting with "Category", ignoring case, and excludes any key that
			// contains "search".
			var properties = spreadsheetProperties.Where(o => o.Key.StartsWith("Category", System.StringComparison.OrdinalIgnoreCase) && !o.Key.ToLower().Contains("search")).ToArray();
			// At least two such columns are needed, a website and a name. Otherwise the default
			// pair is returned, whose Key is null.
			if (properties.Length < 2)
			{
				return default;
			}

			var website = properties.FirstOrDefault(o => o.Key.EndsWith("Website", System.StringComparison.OrdinalIgnoreCase)).Value;
			if (string.IsNullOrWhiteSpace(website))
			{
				return default;
			}

			var categoryName = GetCategoryNamesFromSpreadsheetProperties(entityName, spreadsheetProperties);
			var category = GetCategoryByWebsiteCategoryName(unitOfWork, string.Concat(website, ":", categoryName));
			// An unresolved path yields the default pair rather than an exception.
			return category != null
				? new KeyValuePair<string, string>("CategoryId", category.Id.ToString())
				: default;
		}

		public static Category GetCategoryByWebsiteCategoryName(IUnitOfWork unitOfWork, string websiteCategoryName)
		{
			// The value needs at least one colon, separating the website from a category.
			if (websiteCategoryName.Split(':').Length < 2)
			{
				throw new Exception(ExceptionMessages.InvalidCategoryStructure);
			}

			var categoryRepository = unitOfWork.GetRepository<Category>();
			var websiteRepository = unitOfWork.GetRepository<Website>();
			var websiteName = websiteCategoryName.Split(':')[0];
			var website = websiteRepository.GetByNaturalKey(websiteName);
			if (website == null)
			{
				throw new DataException("The website " + websiteName + " specified is not valid.");
			}

			Guid? websiteId = website.Id;
			// Example: "Main:Shoes:Boots:" becomes "Shoes:Boots:" once "Main:" is cut off.
			// Trailing colons are trimmed, leaving ["Shoes", "Boots"].
			var categoryNames = websiteCategoryName.Substring(websiteName.Length + 1).TrimEnd(':').Split(':').Select(o => o.Trim()).ToArray();
			Guid? parentId = null;
			var category = new Category();
			var index = 0;
			var previousCategoryName = string.Empty;
			foreach (var categoryName in categoryNames.Where(o => o != null))
			{
				// A level is looked up under the previous level's id. If the previous level was
				// not found, this throws and names that parent. A missing last level returns null.
				if (!parentId.HasValue && index > 0)
				{
					throw new DataException(string.Concat("Parent Category ", previousCategoryName, " was not found for category ", categoryName, "."));
				}

				// The first level uses a null parent, which makes it a root category.
				category = categoryRepository.GetByNaturalKey(websiteId, parentId, categoryName);
				parentId = category?.Id;

				previousCategoryName = categoryName;
				index++;
			}

			return category;
		}

		public static string GetCategoryNamesFromSpreadsheetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
		{
			// Scans Category1, Category2, and so on, stopping at the first index for which no key
			// contains the prefix.
			var categoryIndex = 1;
			var websiteCategoryName = string.Empty;
			var foundCategoryInList = false;
			while (true)
			{
				var categoryPrefix = $"Category{categoryIndex}";
				var categoryProperties = spreadsheetProperties.Where(o => o.Key.ContainsCaseInsensitive(categoryPrefix)).ToArray();
				if (!categoryProperties.Any())
				{
					break;
				}

				string categoryName;
				// A level with no "CategoryN.Name" column counts as an empty name.
				var categoryNameProperty = categoryProperties.FirstOrDefault(o => o.Key.ContainsCaseInsensitive($"{categoryPrefix}.Name"));
				categoryName = categoryNameProperty.Value ?? string.Empty;

				if (!categoryName.IsBlank())
				{
					foundCategoryInList = true;
				}

				if (categoryIndex == 1)
				{
					websiteCategoryName = categoryName;
				}
				else
				{
					// Once a non-blank name has been seen, a blank level ends the path. For
					// example, names "Shoes", "Boots" and "" give "Shoes:Boots".
					if (foundCategoryInList && categoryName.IsBlank())
					{
						break;
					}

					websiteCategoryName += $":{categoryName}";
				}

				categoryIndex++;
			}
				
			// If every level was blank, the built path is discarded.
			if (!foundCategoryInList)
			{
				websiteCategoryName = string.Empty;
			}

			// Falls back to the "Name" column only when no category path was found.
			if (spreadsheetProperties.TryGetValue("Name", out var nameValue) && websiteCategoryName.IsBlank())
			{
				websiteCategoryName = nameValue;
			}

			return websiteCategoryName;
		}
	}
}
