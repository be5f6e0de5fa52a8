/*
 * Extends OData query validation so that queries touching entities or properties hidden for the
 * current user are refused with 403 Forbidden. After the base validation, ValidateQuery looks up
 * the queried type's entity definition for the user name with its prefix removed. It collects the
 * lowercased names of that definition's hidden properties and rejects a hidden entity outright. It
 * then walks the $select/$expand items and the $filter expression tree. ThrowResponseException
 * throws as soon as a hidden name is found. Requests without an identity get only the base
 * validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Web.Http;
using Jalnotec.Admin.Providers;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Security;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.OData;
using Microsoft.OData.Edm;
using Microsoft.OData.UriParser;

namespace Jalnotec.Admin.ODataExtensions
{
    public class SecureEnableQueryAttribute : EnableQueryAttribute
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IEntityDefinitionCacheKeyProvider EntityDefinitionCacheKeyProvider;

        public SecureEnableQueryAttribute()
        {
            this.EntityDefinitionCacheKeyProvider = DependencyLocator.Current.GetInstance<IEntityDefinitionCacheKeyProvider>();
            this.CacheManager = DependencyLocator.Current.GetInstance<ICacheManager>();
        }

        protected TimeSpan CacheTimeSpan
        {
            get { return TimeSpan.FromMinutes(30); }
        }

        /// <summary>
        /// Runs the framework's own validation first, so malformed queries fail there. Each check
        /// below ends the request by throwing, and the first hidden name found decides the error
        /// text.
        /// </summary>
        public override void ValidateQuery(HttpRequestMessage request, ODataQueryOptions queryOptions)
        {
            base.ValidateQuery(request, queryOptions);

            // An absent HttpContext gives a null identity here, and then only the base validation
            // applies.
            var identity = HttpContextProvider.Current.HttpContext?.User.Identity;
            if (identity == null)
            {
                return;
            }

            // The cast requires the query's element type to be an EdmEntityType; any other element
            // type throws InvalidCastException.
            EdmEntityType edmEntityType = (EdmEntityType)queryOptions.Context.ElementType;
            // The definition is looked up by the type's short name and the user name with its
            // prefix removed, so the hiding rules apply per user.
            EntityDefinitionDto entityDefinition = GetEntityDefinition(edmEntityType.Name, AdminUserNameHelper.RemovePrefix(identity.Name));
            // Names are lowercased once here, and every lookup below lowercases the candidate too,
            // so 'Email' and 'email' match.
            List<string> hiddenProperties = entityDefinition.Properties.Where(o => o.IsHidden).Select(o => o.Name.ToLowerInvariant()).ToList();

            if (entityDefinition.IsHidden)
            {
                // ThrowResponseException never returns, so a hidden entity stops validation before
                // its properties are examined.
                ThrowResponseException(request, new ODataErrorException($"Requested entity {edmEntityType.Name} is hidden for you."));
            }

            CheckSelectExpandQuery(request, queryOptions, entityDefinition, hiddenProperties);

            CheckFilterQuery(request, queryOptions, hiddenProperties);
        }

        /// <summary>
        /// Rejects a $select or $expand that names a hidden navigation property. A selected item
        /// whose first segment is a plain property segment passes here without a check.
        /// </summary>
        private void CheckSelectExpandQuery(HttpRequestMessage request, ODataQueryOptions queryOptions, EntityDefinitionDto entityDefinition, ICollection<string> hiddenProperties)
        {
            // Holds every declared property, hidden or not; hiddenness
            // is tested where it is used.
            var hiddenCollectionProperties = entityDefinition.Properties.ToArray();

            // A query with no $select or $expand leaves nothing to check.
            if (queryOptions.SelectExpand?.SelectExpandClause == null)
            {
                return;
            }

            foreach (SelectItem selectedItem in queryOptions.SelectExpand.SelectExpandClause.SelectedItems)
            {
                if (selectedItem is PathSelectItem pathSelectItem && pathSelectItem.SelectedPath != null)
                {
                    if (!(pathSelectItem.SelectedPath.FirstSegment is PropertySegment))
                    {
                        var segment = pathSelectItem.SelectedPath.FirstSegment;
                        if (segment is NavigationPropertySegment navSegment)
                        {
                            // A navigation name matches when it equals a declared property name,
                            // ignoring case, and that name is in the hidden list; e.g.
                            // $select=Orders with Orders hidden yields 403.
                            foreach (var property in hiddenCollectionProperties.Where(p => navSegment.NavigationProperty.Name.EqualsIgnoreCase(p.Name) && hiddenProperties.Contains(p.Name.ToLowerInvariant())))
                            {
                                ThrowResponseException(request, new ODataErrorException($"Requested select property {property.Name} is hidden for you."));
                            }
                        }
                    }
                }
                else if (selectedItem is ExpandedReferenceSelectItem expandedReferenceSelectItem)
                {
                    // The name compared is the expanded navigation property's name.
                    string propertyName = ((NavigationPropertySegment)expandedReferenceSelectItem.PathToNavigationProperty.LastSegment).NavigationProperty.Name;
                    // The cast assumes the expand path ends in a navigation segment; e.g.
                    // $expand=Orders with Orders hidden yields 403 with the expand message.
                    foreach (var property in hiddenCollectionProperties.Where(p => propertyName.EqualsIgnoreCase(p.Name) && hiddenProperties.Contains(p.Name.ToLowerInvariant())))
                    {
                        ThrowResponseException(request, new ODataErrorException($"Requested expand property {property.Name} is hidden for you."));
                    }
                }
            }
        }
        
        /// <summary>
        /// Walks the $filter expression tree recursively and rejects any access to a hidden
        /// property, including the collection an any() lambda ranges over.
        /// </summary>
        private void CheckFilterQuery(HttpRequestMessage request, ODataQueryOptions queryOptions, ICollection<string> hiddenProperties)
        {
            if (queryOptions.Filter?.FilterClause != null)
            {
                // Gates only the operands of binary operators. An operand is visited only when its
                // exact runtime type is listed, so constants and other node kinds are skipped.
                var allowedNodePropertyTypes = new[]
                {
                    typeof(AnyNode),
                    typeof(BinaryOperatorNode),
                    typeof(ConvertNode),
                    typeof(SingleValuePropertyAccessNode),
                    typeof(SingleValueFunctionCallNode),
                    typeof(UnaryOperatorNode)
                };

                void CheckFilter(SingleValueNode node)
                {
                    if (node is BinaryOperatorNode binaryOperatorNode)
                    {
                        if (allowedNodePropertyTypes.Contains(binaryOperatorNode.Left.GetType()))
                        {
                            CheckFilter(binaryOperatorNode.Left);
                        }

                        if (allowedNodePropertyTypes.Contains(binaryOperatorNode.Right.GetType()))
                        {
                            CheckFilter(binaryOperatorNode.Right);
                        }
                    }
                    else if (node is LambdaNode lambdaNode)
                    {
                        // Only the collection the lambda ranges over is checked; e.g.
                        // Orders/any(o: ...) fails when Orders is hidden.
                        if (lambdaNode.Source is CollectionNavigationNode collectionNavigationNode)
                        {
                            string propertyName = collectionNavigationNode.NavigationProperty.Name;
                            if (hiddenProperties.Contains(propertyName.ToLowerInvariant()))
                            {
                                ThrowResponseException(request, new ODataErrorException($"Filtering over collection property {propertyName} is not allowed."));
                            }
                        }
                    }
                    else if (node is SingleValuePropertyAccessNode || node is ConvertNode)
                    {
                        if (node is SingleValuePropertyAccessNode singleValuePropertyAccessNode)
                        {
                            string propertyName = singleValuePropertyAccessNode.Property.Name;
                            if (hiddenProperties.Contains(propertyName.ToLowerInvariant()))
                            {
                                ThrowResponseException(request, new ODataErrorException($"Filtering over property {propertyName} is not allowed."));
                            }
                        }
                        else
                        {
                            // A conversion node is unwrapped, and its source node is checked in
                            // its place.
                            CheckFilter(((ConvertNode)node).Source);
                        }
                    }
                    else if (node is UnaryOperatorNode unaryOperatorNode)
                    {
                        // Unary operators such as not are looked through to their operand.
                        CheckFilter(unaryOperatorNode.Operand);
                    }
                    else if (node is SingleValueFunctionCallNode singleValueFunctionCallNode)
                    {
                        // Function arguments are checked one by one, so contains(Email,'x') fails
                        // when Email is hidden; the constant argument falls through every branch.
                        foreach (var parameter in singleValueFunctionCallNode.Parameters.OfType<SingleValueNode>())
                        {
                            CheckFilter(parameter);
                        }
                    }
                }

                CheckFilter(queryOptions.Filter.FilterClause.Expression);
            }
        }

        private static void ThrowResponseException(HttpRequestMessage request, Exception ex)
        {
            // The wrapped exception becomes the body of a 403 Forbidden response, which Web API
            // sends instead of running the action.
            throw new HttpResponseException(request.CreateErrorResponse(HttpStatusCode.Forbidden, ex));
        }
        
        private static EntityDefinitionDto GetEntityDefinition(string typeName,string userName)
        {
            // The provider is resolved through DependencyLocator on each call.
            var entityDefinitionProvider = DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>();
            return entityDefinitionProvider.GetByName(typeName, userName);
        }
    }
}
