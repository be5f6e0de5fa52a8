/*
 * Compares a named custom property of an entity or its DTO with a clause's value, using equality,
 * inequality, list membership, wildcard matching or an inclusive range. Validate first checks that
 * the property is defined for the argument's class under the current user's roles plus a fixed
 * role. It then reads the stored value, from the database for a DTO and from the entity's
 * CustomProperties otherwise. The ComparisonOperator string picks the comparison; operators not
 * named earlier fall through to range checks chosen by the property's declared type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.ApplicationDictionary.Services;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    [DependencyName("CustomProperty")]
    public class CriteriaTypeCustomProperty : CriteriaTypeBase
    {
        private readonly IHttpContextAccessor httpContextAccessor;
        private readonly IEnumModelProvider enumModelProvider;
        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        private readonly IAuthenticationService authenticationService;
        private readonly IUnitOfWork unitOfWork;

        public CriteriaTypeCustomProperty(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityDefinitionProvider entityDefinitionProvider,
            IEnumModelProvider enumModelProvider,
            IHttpContextAccessor httpContextAccessor,
            IAuthenticationService authenticationService)
        {
            this.httpContextAccessor = httpContextAccessor;
            this.enumModelProvider = enumModelProvider;
            this.entityDefinitionProvider = entityDefinitionProvider;
            this.authenticationService = authenticationService;

            // The unit of work is taken once here and kept for the instance's lifetime; every DTO
            // lookup in Validate reads through it.
            unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public override string DisplayName => "Custom Property";

        public override bool RequiresCriteriaObject => true;

        public override bool RequiresCriteriaProperty => true;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// AvailableComparisonOperators ties each value field to the operators that use it:
        /// ValueList to InList, SimpleValue to EqualTo, NotEqualTo and Matches, and the two bounds
        /// to Between.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "CriteriaProperty",
                new CriteriaTypeParameter
                {
                    Label = "Property name"
                }
            },
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel
                    {
                        Value = x.ToString(),
                        Label = enumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                    }).ToArray()
                }
            },
            {
                "ValueList",
                new CriteriaTypeParameter
                {
                    Label = "Value List",
                    ToolTip = "Enter a semicolon separated list of values to match on. Values larger than 2048 characters cannot be used. Please split large lists into multiple rules.",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.InList
                    }
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label = "Property value",
                    ValueType = "text",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.EqualTo,
                        RuleClauseComparisonOperator.NotEqualTo,
                        RuleClauseComparisonOperator.Matches
                    },
                    ComparisonOperatorTooltips = new Dictionary<RuleClauseComparisonOperator, string>
                    {
                        {
                            RuleClauseComparisonOperator.Matches,
                            "An asterisk '*' can be used to match any number of characters and a question mark '?' can be used to match a single character. This is similar to Windows wildcards."
                        }
                    }
                }
            },
            {
                "ValueMinimum",
                new CriteriaTypeParameter
                {
                    Label = "Minimum Value",
                    ValueType = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.Between
                    }
                }
            },
            {
                "ValueMaximum",
                new CriteriaTypeParameter
                {
                    Label = "Maximum Value",
                    ValueType = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.Between
                    }
                }
            }
        };

        /// <summary>
        /// Validate names four of these; Between and any other string reach the range code at the
        /// end.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>
        {
            RuleClauseComparisonOperator.EqualTo,
            RuleClauseComparisonOperator.NotEqualTo,
            RuleClauseComparisonOperator.InList,
            RuleClauseComparisonOperator.Matches,
            RuleClauseComparisonOperator.Between
        };

        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // The rules engine passes null when no context object of the criteria object's type
            // was supplied, so the clause then fails rather than throws.
            if (argument == null)
            {
                return false;
            }

            if (!(argument is EntityBase) && !(argument is BaseEntityDto))
            {
                throw new ArgumentException("Argument should be derived from EntityBase or BaseEntityDto");
            }
            
            var argumentIsDto = argument is BaseEntityDto;

            // The fixed role is always present. The current user's roles are added only when the
            // request identity has a non-blank name, so anonymous requests use the fixed role
            // alone.
            var roles = new List<string>
            {
                "BRARETIA_StoreFrontApi"
            };
            
            var user = httpContextAccessor?.HttpContext?.User?.Identity?.Name;
            if (user.IsNotBlank())
            {
                roles.AddRange(this.authenticationService.GetRolesForUser(user).Select(o => o.RoleName));
            }
            
            // For a DTO the last three characters of the type name are dropped, so "ProductDto"
            // looks up the definition "Product"; entities use their object type name.
            var className = argumentIsDto ? argument.GetType().Name.Remove(argument.GetType().Name.Length - 3) : argument.GetType().GetObjectType();
            // Property names in the definition are matched ignoring case. A name not defined for
            // these roles throws, which the rules engine logs and counts as a failed clause.
            var property = this.entityDefinitionProvider.GetByNameForRoles(className, roles).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(ruleClause.CriteriaProperty));
            if (property == null)
            {
                throw new ArgumentException("Custom Property named " + ruleClause.CriteriaProperty + " was not found");
            }

            var id = argumentIsDto ? ((BaseEntityDto)argument).Id : ((EntityBase)argument).Id;
            // The DTO path queries the table with an exact Name match, while the entity path
            // matches names ignoring case among the already loaded custom properties. Both require
            // ParentId to equal the argument's Id.
            var customProperty = argumentIsDto
                ? this.unitOfWork.GetRepository<CustomProperty>().GetTableAsNoTracking().FirstOrDefault(m => m.ParentId == id && m.Name == ruleClause.CriteriaProperty)
                : ((EntityBase)argument).CustomProperties.FirstOrDefault(m => m.ParentId == id && m.Name.EqualsIgnoreCase(ruleClause.CriteriaProperty));
            // A property with no stored row is treated as the empty string, so the comparisons
            // below see an empty value rather than null.
            var propertyValue = customProperty == null ? string.Empty : customProperty.Value;

            // Equality and inequality apply to every property type through the same string
            // comparison, so NotEqualTo is exactly the negation of EqualTo.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.EqualTo.ToString())
            {
                return StringIsEqual(propertyValue, ruleClause.SimpleValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqualTo.ToString())
            {
                return !StringIsEqual(propertyValue, ruleClause.SimpleValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.InList.ToString())
            {
                // InList and Matches are allowed only for properties declared as string; other
                // types throw.
                if (property.PropertyType != typeof(string))
                {
                    throw new Exception("List cannot be used with non string property " + ruleClause.CriteriaProperty);
                }

                return ListContainsValue(ruleClause, propertyValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Matches.ToString())
            {
                if (property.PropertyType != typeof(string))
                {
                    throw new Exception("Matches cannot be used with non string property " + ruleClause.CriteriaProperty);
                }

                return WildCardIsMatch(propertyValue, ruleClause.SimpleValue);
            }

            // Int and decimal ranges include both bounds: with ValueMinimum "5" and ValueMaximum
            // "10", a stored "10" passes and "11" fails. An empty stored value skips these
            // branches and reaches the ordinal fallback.
            if (property.PropertyType == typeof(int) && propertyValue != string.Empty)
            {
                var valueMinimum = TryParseInt("ValueMinimum", ruleClause.ValueMinimum);
                var valueMaximum = TryParseInt("ValueMaximum", ruleClause.ValueMaximum);
                var intPropertyValue = TryParseInt("propertyValue", propertyValue);
                return valueMinimum <= intPropertyValue && intPropertyValue <= valueMaximum;
            }

            if (property.PropertyType == typeof(decimal) && propertyValue != string.Empty)
            {
                var valueMinimum = TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);
                var valueMaximum = TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);
                var decimalPropertyValue = TryParseDecimal("propertyValue", propertyValue);
                return valueMinimum <= decimalPropertyValue && decimalPropertyValue <= valueMaximum;
            }

            // DateTime and DateTimeOffset properties are both compared as DateTimeOffset values,
            // again including both bounds.
            if (property.PropertyType == typeof(DateTimeOffset) || property.PropertyType == typeof(DateTime))
            {
                if (propertyValue != string.Empty)
                {
                    var valueMinimum = TryParseDateTimeOffset("ValueMinimum", ruleClause.ValueMinimum);
                    var valueMaximum = TryParseDateTimeOffset("ValueMaximum", ruleClause.ValueMaximum);
                    var dateTimeOffsetPropertyValue = TryParseDateTimeOffset("propertyValue", propertyValue);
                    return valueMinimum <= dateTimeOffsetPropertyValue && dateTimeOffsetPropertyValue <= valueMaximum;
                }
            }

            // Ordinal comparison orders character by character, so with bounds "1" and "5" a
            // stored "10" passes, because '1' sorts before '5'. An empty stored value fails
            // whenever ValueMinimum is non-empty.
            return string.CompareOrdinal(ruleClause.ValueMinimum, propertyValue) <= 0 && string.CompareOrdinal(propertyValue, ruleClause.ValueMaximum) <= 0;
        }
    }
}
