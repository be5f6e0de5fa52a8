/*
 * When the caller asks for a score explanation, turns each returned product's Elasticsearch
 * explanation tree into a ScoreExplanationDto. The explanation is looked up by product id in the
 * main hits first, then in the sponsored hits. EvaluateDetails walks the tree recursively and
 * records a per-field score for each weight or customerNames node. It also captures the document
 * boost, and under "max of:" nodes it marks every child score except the highest as unused.
 * GenerateScoreExplanation then sums the used scores for each field name and orders the fields by
 * that total.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessExplanation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Captures the field and the matched text from descriptions such as
        /// "weight(shortDescription:drill in 12) [PerFieldSimilarity], result of:". The first group
        /// is greedy, so a colon inside the matched text moves the split to the last colon.
        /// </summary>
        private static readonly Regex WeightRegex = new Regex(@"^weight\((.*):(.*) in \d*\).*:$");
        private const string WeightPrefix = "weight(";
        /// <summary>
        /// Start of the description of the function-score node whose value is taken as the document
        /// boost.
        /// </summary>
        private const string BoostPrefix = "field value function: none(doc['boost'].value * factor=";
        private const string CustomerNamesPrefix = "customerNames";
        private const string MaxOfToken = "max of:";

        public int Order => 2850;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Return result as is if GetScoreExplanation is not set
            if (!parameter.ProductSearchParameter.GetScoreExplanation) return result;
            // Return result as is if ProductSearchResult doesn't exist
            if (result.ProductSearchResult.Products == null) return result;

            foreach (var product in result.ProductSearchResult.Products)
            {
                // A product absent from both hit lists gets a null explanation, and so a null
                // ScoreExplanation.
                var explanation = result.SearchResponse.Hits.FirstOrDefault(o => o.Source.ProductId == product.Id)?.Explanation
                             ?? result.SponsoredSearchResponse.Hits?.FirstOrDefault(o => o.Source.ProductId == product.Id)?.Explanation;

                product.ScoreExplanation = GenerateScoreExplanation(explanation);
            }

            return result;
        }

        private static ScoreExplanationDto GenerateScoreExplanation(Explanation explanation)
        {
            if (explanation == null) return null;

            var fieldScoreDetails = new List<FieldScoreDetailedDto>();
            // Stays 1.0 when no boost node is found anywhere in the tree.
            float documentBoost = 1.0f;
            EvaluateDetails(explanation.Details, fieldScoreDetails, ref documentBoost);

            // Each field's aggregate counts only the scores still marked as used. For example,
            // shortDescription entries of 2.0 (used) and 1.5 (unused under a max-of) total 2.0.
            var result = new ScoreExplanationDto
            {
                TotalBoost = documentBoost,
                DetailedFieldScores = fieldScoreDetails,
                AggregateFieldScores = fieldScoreDetails
                    .GroupBy(x => x.Name)
                    .OrderByDescending(x => x.Sum(o => o.ScoreUsed ? o.Score : 0f))
                    .Select(x =>
                        new FieldScoreDto
                        {
                            Name = x.Key,
                            Score = x.Sum(o => o.ScoreUsed ? o.Score : 0f)
                        })
                    .ToList()
            };

            return result;
        }

        /// <summary>
        /// Appends to fields and may overwrite documentBoost through ref, so a boost found at any
        /// depth reaches the caller. When several boosts are found, the last one visited wins.
        /// </summary>
        private static void EvaluateDetails(IEnumerable<ExplanationDetail> explanationDetails, List<FieldScoreDetailedDto> fields, ref float documentBoost)
        {
            // Helper local method
            void GetFieldScore(ExplanationDetail detail, string field, string matchText)
            {
                var score = detail.Value;
                // Boost, idf and tfNorm are read from the children of the node's first child, and
                // any value that is absent is recorded as 0.
                var boost = detail.Details.Count > 0 ? detail.Details.First().Details.FirstOrDefault(o => o.Description == "boost")?.Value : null;
                var inverseDocumentFrequency = detail.Details.Count > 0 ? detail.Details.First().Details.FirstOrDefault(o => o.Description.StartsWith("idf"))?.Value : null;
                var termFrequencyNormalized = detail.Details.Count > 0 ? detail.Details.First().Details.FirstOrDefault(o => o.Description.StartsWith("tfNorm"))?.Value : null;

                fields.Add(new FieldScoreDetailedDto
                {
                    Name = field,
                    Score = score,
                    Boost = boost ?? 0f,
                    MatchText = matchText,
                    InverseDocumentFrequency = inverseDocumentFrequency ?? 0f,
                    TermFrequencyNormalized = termFrequencyNormalized ?? 0f,
                    ScoreUsed = true
                });
            }

            foreach (var detail in explanationDetails)
            {
                // Get score details from weight results
                if (detail.Description.StartsWith(WeightPrefix))
                {
                    var regexMatch = WeightRegex.Match(detail.Description);
                    if (regexMatch.Groups.Count == 3)
                    {
                        var field = regexMatch.Groups[1].Value;
                        var matchText = regexMatch.Groups[2].Value;

                        GetFieldScore(detail, field, matchText);
                    }
                }
                // Get score details from customernames result
                else if (detail.Description.StartsWith(CustomerNamesPrefix))
                {
                    // customerNames nodes are recorded under that name with empty match text.
                    GetFieldScore(detail, @CustomerNamesPrefix, string.Empty);
                }
                // Get document boost
                else if (detail.Description.StartsWith(BoostPrefix))
                {
                    documentBoost = detail.Value;
                }
                // Process other details
                else if (detail.Details.Count > 0)
                {
                    // Should only keep the details of queries based on "max of:" in scenarios where they use "tie_breaker" (or, in simple terms,
                    // if a field is found in multiple column, combine the search results of each column into one, while dropping the results
                    // of the other columns). This will prevent the situation where highly scored column results with low extra boosts accumulate
                    // much higher scores.
                    bool isMaxOfQuery = detail.Description == MaxOfToken;
                    // A separate list lets the children of this max-of node be ranked among
                    // themselves before they join the shared list.
                    var detailFields = new List<FieldScoreDetailedDto>();

                    if (isMaxOfQuery)
                    {
                        EvaluateDetails(detail.Details, detailFields, ref documentBoost);

                        // Only the highest child keeps ScoreUsed. For example, children scoring
                        // 3.1 and 2.4 both stay listed, but only 3.1 counts in the aggregate.
                        if (detailFields.Count > 1)
                        {
                            detailFields = detailFields.OrderByDescending(x => x.Score).ToList();
                            detailFields.ForEach(x => x.ScoreUsed = false);
                            detailFields.First().ScoreUsed = true;
                        }

                        fields.AddRange(detailFields);
                    }
                    else // If it's a normal search
                    {
                        // Other nodes with children are walked into the shared list, so their
                        // descendants' scores stay used unless a deeper max-of node marks them
                        // unused.
                        EvaluateDetails(detail.Details, fields, ref documentBoost);
                    }
                    
                }
            }
        }
    }
}
