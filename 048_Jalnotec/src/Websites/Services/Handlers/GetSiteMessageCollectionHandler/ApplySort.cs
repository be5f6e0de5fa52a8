/*
 * Orders the site-message query set by the handler at Order 700, by message name or by a
 * caller-supplied sort string, before the chain moves on. The sort string becomes a
 * System.Linq.Dynamic.Core ordering only after each field is matched to a public property of
 * SiteMessageDto and each direction to a fixed word list. Any other text raises ArgumentException
 * instead of reaching the parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    [System.Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override GetSiteMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetSiteMessageCollectionParameter parameter, GetSiteMessageCollectionResult result)
        {
            // A blank sort falls back to ascending Name.
            result.SiteMessagesResultQuery = parameter.Sort.IsBlank() ? result.SiteMessagesResultQuery.OrderBy(o => o.Name) : result.SiteMessagesResultQuery.AsQueryable().OrderBy(BuildSortExpression(parameter.Sort));
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static string BuildSortExpression(string sort)
        {
            PropertyInfo[] properties = typeof(SiteMessageDto).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            List<string> clauses = new List<string>();
            // Example: "name desc, languagecode" becomes "Name desc, LanguageCode asc". The
            // property's own casing is used, and a missing direction means ascending.
            foreach (string part in sort.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A null separator array splits on whitespace. A part made only of spaces yields
                // no tokens and is skipped, while "name desc extra" has three tokens and is
                // rejected.
                string[] tokens = part.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0)
                    continue;
                if (tokens.Length > 2)
                    throw new ArgumentException("Invalid sort expression.", nameof(sort));
                PropertyInfo property = properties.FirstOrDefault(p => p.Name.Equals(tokens[0], StringComparison.OrdinalIgnoreCase));
                if (property == null)
                    throw new ArgumentException("Invalid sort expression.", nameof(sort));
                string direction = "asc";
                if (tokens.Length == 2)
                {
                    string token = tokens[1].ToLowerInvariant();
                    if (token == "desc" || token == "descending")
                        direction = "desc";
                    else if (token != "asc" && token != "ascending")
                        throw new ArgumentException("Invalid sort expression.", nameof(sort));
                }
                clauses.Add(property.Name + " " + direction);
            }
            // A sort made only of commas and spaces leaves no clauses, so it is rejected rather
            // than producing an empty ordering.
            if (clauses.Count == 0)
                throw new ArgumentException("Invalid sort expression.", nameof(sort));
            return string.Join(", ", clauses);
        }
    }
}
