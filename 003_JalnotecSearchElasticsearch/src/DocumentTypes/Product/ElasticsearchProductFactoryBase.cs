/*
 * Turns an IndexableProduct into an Elasticsearch product document in one pass. Create copies
 * scalar fields and cleans text with StripHtmlTags. It splits delimited multi-value strings with
 * ExtractList, ExtractCategories and CopyWebsiteListToDoc, builds SpellingCorrection from the
 * already-cleaned fields, and finally hands the document to MapAdditionalProperties. The only
 * state is the boost helper and the website-specific-attributes flag, both set at construction and
 * shared by every Create call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product
{
	public abstract class ElasticsearchProductFactoryBase<T, TR> : IElasticsearchProductFactory<T, TR>, IDependency
		where T : IndexableProduct
		where TR : ElasticsearchProduct, new()
	{
		protected readonly IBoostHelper BoostHelper;


		protected ElasticsearchProductFactoryBase(IBoostHelper boostHelper, SearchGeneralSettings searchGeneralSettings)
		{
			// Read once here and consulted by CopyWebsiteListToDoc, so later changes to the
			// settings object do not reach an existing instance.
			this.UseWebsiteSpecificAttributes = searchGeneralSettings.WebsiteSpecificAttributes;
			this.BoostHelper = boostHelper;
		}


		protected bool UseWebsiteSpecificAttributes { get; set; }


		public virtual TR Create(T indexableProduct)
		{
			// Boost multiplies the helper's results for the product boost and the category boost,
			// with the category boost taken as 0 when absent. Id joins ProductId to the unlowered
			// LanguageCode, while the LanguageCode field is lowercased. The ERP and manufacturer
			// variants keep only ASCII letters, digits and spaces, so "AB-12/3" becomes "AB123".
			var model = new TR
			{
				BasicListPrice = indexableProduct.BasicListPrice,
				BasicSaleEndDate = indexableProduct.BasicSaleEndDate?.DateTime,
				BasicSalePrice = indexableProduct.BasicSalePrice,
				BasicSaleStartDate = indexableProduct.BasicSaleStartDate?.DateTime,
				Boost = this.BoostHelper.CalculateBoost(indexableProduct.SearchBoost) * this.BoostHelper.CalculateBoost(indexableProduct.CategorySearchBoost ?? 0),
				Content = this.StripHtmlTags(indexableProduct.Content),
				ErpNumber = indexableProduct.ErpNumber,
				ErpNumberWithoutSpecialCharacters = Regex.Replace(indexableProduct.ErpNumber, "[^a-zA-Z0-9 ]", string.Empty),
				Id = indexableProduct.ProductId + indexableProduct.LanguageCode,
				IsSponsored = indexableProduct.IsSponsored,
				LanguageCode = indexableProduct.LanguageCode.ToLower(),
				ManufacturerItem = indexableProduct.ManufacturerItem,
				ManufacturerItemWithoutSpecialCharacters = indexableProduct.ManufacturerItem == null ? null : Regex.Replace(indexableProduct.ManufacturerItem, "[^a-zA-Z0-9 ]", string.Empty),
				MediumImagePath = indexableProduct.MediumImagePath,
				ModifiedOn = indexableProduct.ModifiedOn?.DateTime,
				Name = indexableProduct.Name,
				Price = indexableProduct.Price,
				PriceFacet = indexableProduct.PriceFacet,
				ProductId = indexableProduct.ProductId,
				ProductUrlSegment = indexableProduct.UrlSegment,
				RestrictionGroupId = indexableProduct.RestrictionGroupId,
				SearchLookup = indexableProduct.SearchLookup,
				ShippingWeight = indexableProduct.ShippingWeight,
				ShortDescription = indexableProduct.ShortDescription,
				ShortDescriptionSort = indexableProduct.ShortDescription.ToLower(),
				SmallImagePath = indexableProduct.SmallImagePath,
				SortOrder = indexableProduct.SortOrder,
				Specifications = this.StripHtmlTags(indexableProduct.Specifications),
				UnitOfMeasure = indexableProduct.UnitOfMeasure,
				Categories = this.ExtractCategories(indexableProduct.Categories),
				CategoryNames = this.ExtractList(indexableProduct.CategoryNames).Distinct().ToList(),
				CategoryTree = this.ExtractList(indexableProduct.CategoryTree),
				CustomerNames = this.ExtractList(indexableProduct.CustomerNames),
				Customers = this.ExtractList(indexableProduct.Customers),
				StyledChildren = this.ExtractList(indexableProduct.StyledChildren),
				Websites = this.ExtractList(indexableProduct.Websites).Distinct().ToList(),
				Filters = this.CopyWebsiteListToDoc(indexableProduct.Filters),
				FilterNames = this.CopyWebsiteListToDoc(indexableProduct.FilterNames),
				Version = indexableProduct.Version
			};

			// Built after the initializer so it reads the stripped Content and Specifications and
			// the lowercased, de-duplicated CategoryNames; null fields join as empty strings,
			// leaving extra spaces.
			model.SpellingCorrection = string.Join(" ", new[]
			{
				model.ShortDescription,
				model.Content,
				model.ManufacturerItem,
				model.Name,
				model.Specifications,
				model.ErpNumber,
				string.Join(" ", model.CategoryNames),
				string.Join(" ", model.FilterNames)
			});

			// Runs last so overrides see every base field, SpellingCorrection included, and may
			// return a different instance.
			model = this.MapAdditionalProperties(indexableProduct, model);

			return model;
		}


		protected virtual TR MapAdditionalProperties(T indexableProduct, TR elasticsearchProduct)
		{
			return elasticsearchProduct;
		}


		protected virtual List<string> ExtractCategories(string content)
		{
			// Splits on the character with code 255 and drops empty entries. It then lowercases
			// only the first 72 characters of each entry and keeps the rest as is, so for an
			// 80-character entry the last 8 keep their casing. Null gives an empty list.
			return (content?.Split(new[] { System.Convert.ToChar(255) }, System.StringSplitOptions.RemoveEmptyEntries) ?? new string[] { })
				.Select(o => o.Substring(0, 72).ToLower() + o.Substring(72)).ToList();
		}


		protected virtual List<string> ExtractList(string content)
		{
			// Lowercases before splitting on the code-255 character, so "A", delimiter, "B",
			// delimiter gives ["a", "b"]; null yields an empty list.
			return content?.ToLower().Split(new[] { System.Convert.ToChar(255) }, System.StringSplitOptions.RemoveEmptyEntries).ToList() ?? new List<string>();
		}


		protected virtual string StripHtmlTags(string content)
		{
			if (string.IsNullOrWhiteSpace(content))
			{
				return content;
			}

			// Each tag and each &nbsp; becomes a space before trimming, so "<b>a</b> <i>b</i>"
			// becomes "a   b", and the next line collapses that to "a b".
			content = Regex.Replace(content, @"<[^>]+>|&nbsp;", " ").Trim();
			content = Regex.Replace(content, @"\s{2,}", " ");
			return content;
		}


		protected virtual List<string> CopyWebsiteListToDoc(string websites)
		{
			var result = new List<string>();
			var websiteList = websites.Split(new[] { System.Convert.ToChar(255) }, System.StringSplitOptions.RemoveEmptyEntries);

			if (!this.UseWebsiteSpecificAttributes)
			{
				// Without website-specific attributes, the first 36 characters of each entry are
				// dropped, so entries that differed only in those characters collapse into one at
				// the Distinct below.
				websiteList = websiteList.Select(l => l.Substring(36)).ToArray();
			}

			foreach (var line in websiteList.Distinct())
			{
				if (this.UseWebsiteSpecificAttributes)
				{
					// With website-specific attributes on, de-duplication runs on whole entries
					// and each entry keeps its website prefix, so filters stay tied to their
					// website.
					result.Add(line);
				}
				else
				{
					result.Add(line);
				}
			}

			return result;
		}
	}
}
