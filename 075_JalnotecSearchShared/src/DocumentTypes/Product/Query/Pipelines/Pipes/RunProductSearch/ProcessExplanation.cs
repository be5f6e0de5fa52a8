/*
 * When the caller asks for score explanations, each returned product's explanation is looked up
 * among the main hits, then among the sponsored hits, and turned into a score breakdown.
 * EvaluateDetails walks the explanation tree recursively. It collects one entry per weight(...) or
 * customerNames node, takes the document boost from the boost function node, and under "max of:"
 * nodes marks only the top entry as counted. GenerateScoreExplanation then groups the entries by
 * field name, sums the counted scores and orders the fields by that sum. It runs at order 4000,
 * after the products are mapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	[DependencyName("ProcessExplanation")]
	public sealed class ProcessExplanation : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
	{
		private const string WeightPrefix = "weight(";
		private const string BoostPrefix = "field value function: none(doc['boost'].value * factor=";
		private const string CustomerNamesPrefix = "customerNames";
		private const string MaxOfToken = "max of:";

		/// <summary>
		/// For "weight(name:drill in 42) [PerFieldSimilarity], result of:" group 1 is "name" and
		/// group 2 is "drill".
		/// </summary>
		private static readonly Regex WeightRegex = new Regex(@"^weight\((.*):(.*) in \d*\).*:$");

		public int Order
		{
			get { return 4000; }
		}

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			if (parameter.ProductSearchParameter.GetScoreExplanation && result.ProductSearchResult.Products != null)
			{
				foreach (var product in result.ProductSearchResult.Products)
				{
					// A product with a hit in neither response gets a null explanation, so its
					// ScoreExplanation is set to null.
					var explanation = result.SearchResponse.Hits.FirstOrDefault(o => o.Source.ProductId == product.Id)?.Explanation ??
						result.SponsoredSearchResponse?.Hits?.FirstOrDefault(o => o.Source.ProductId == product.Id)?.Explanation;

					product.ScoreExplanation = GenerateScoreExplanation(explanation);
				}
			}

			return result;
		}

		private static ScoreExplanationDto GenerateScoreExplanation(SearchExplanation explanation)
		{
			if (explanation == null)
			{
				return null;
			}

			var detailedFields = new List<FieldScoreDetailedDto>();
			var documentBoost = 1f;
			// The boost starts at 1 and is passed by ref through every recursion level. Each boost
			// node overwrites it, so the last one visited wins.
			EvaluateDetails(explanation.Details, detailedFields, ref documentBoost);

			// Entries with ScoreUsed false add 0. For example, name entries 2.0 (used) and 1.5
			// (unused) aggregate to 2.0, while both stay in DetailedFieldScores.
			var orderedFields = detailedFields
				.GroupBy(x => x.Name)
				.OrderByDescending(x => x.Sum(o => o.ScoreUsed ? o.Score : 0))
				.Select(x => new FieldScoreDto
				{
					Name = x.Key,
					Score = x.Sum(o => o.ScoreUsed ? o.Score : 0)
				})
				.ToList();

			var result = new ScoreExplanationDto
			{
				TotalBoost = documentBoost,
				AggregateFieldScores = orderedFields,
				DetailedFieldScores = detailedFields
			};

			return result;
		}

		private static void EvaluateDetails(IEnumerable<SearchExplanationDetail> explanationDetails, List<FieldScoreDetailedDto> fields, ref float documentBoost)
		{
			void GetFieldScore(SearchExplanationDetail detail, string field, string matchText)
			{
				// The score is the node's own value. Boost, idf and tfNorm come from the children
				// of its first child, and each is 0 when that child or the matching grandchild is
				// absent.
				var score = detail.Value;
				var boost = detail.Details.Count > 0 ? detail.Details.First().Details.FirstOrDefault(o => o.Description == "boost")?.Value : (float?)null;
				var inverseDocumentFrequency = detail.Details.Count > 0 ? detail.Details.First().Details.FirstOrDefault(o => o.Description.StartsWith("idf"))?.Value : (float?)null;
				var termFrequencyNormalized = detail.Details.Count > 0 ? detail.Details.First().Details.FirstOrDefault(o => o.Description.StartsWith("tfNorm"))?.Value : (float?)null;

				fields.Add(new FieldScoreDetailedDto
				{
					Name = field,
					Score = score,
					Boost = boost ?? 0,
					MatchText = matchText,
					InverseDocumentFrequency = inverseDocumentFrequency ?? 0,
					TermFrequencyNormalized = termFrequencyNormalized ?? 0,
					ScoreUsed = true
				});
			}

			foreach (var detail in explanationDetails)
			{
				// Nodes with no children that match none of the prefixes add nothing.
				if (detail.Description.StartsWith(WeightPrefix))
				{
					var match = WeightRegex.Match(detail.Description);
					if (match.Groups.Count == 3)
					{
						// The field name and the matched text come from the regex's two capture
						// groups.
						var field = match.Groups[1].Value;
						var matchText = match.Groups[2].Value;

						GetFieldScore(detail, field, matchText);
					}
				}
				else if (detail.Description.StartsWith(CustomerNamesPrefix))
				{
					// customerNames nodes are all recorded under the one name "customerNames" with
					// empty match text.
					GetFieldScore(detail, CustomerNamesPrefix, string.Empty);
				}
				else if (detail.Description.StartsWith(BoostPrefix))
				{
					documentBoost = detail.Value;
				}
				else if (detail.Details.Count > 0)
				{
					// Under "max of:" only the highest-scoring entry should count. So the children
					// are gathered in a separate list, sorted by score, all cleared, and the first
					// one flagged as used before joining the main list. A single entry keeps
					// ScoreUsed true.
					var isMax = detail.Description == MaxOfToken;
					var moreFields = new List<FieldScoreDetailedDto>();

					if (isMax)
					{
						EvaluateDetails(detail.Details, moreFields, ref documentBoost);

						if (moreFields.Count > 1)
						{
							moreFields = moreFields
								.OrderByDescending(x => x.Score)
								.ToList();

							moreFields.ForEach(x => x.ScoreUsed = false);
							moreFields.First().ScoreUsed = true;
						}

						fields.AddRange(moreFields);
					}
					else
					{
						// Any other node with children is flattened into the same list, so all of
						// its entries count.
						EvaluateDetails(detail.Details, fields, ref documentBoost);
					}
				}
			}
		}
	}
}
