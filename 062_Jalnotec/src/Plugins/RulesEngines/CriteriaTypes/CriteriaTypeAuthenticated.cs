/*
 * Decides whether the current visitor counts as signed in, and passes a clause when that matches
 * its SimpleValue of "True" or "False". Validate reads the request identity through the injected
 * accessor and the guest flags of the profiles on SiteContext.Current. The clause needs no
 * criteria object, property, value type or comparison operator.
 */
using System.Collections.Generic;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    [DependencyName("Authenticated")]
    public class CriteriaTypeAuthenticated : CriteriaTypeBase
    {
        private readonly IHttpContextAccessor httpContextAccessor;

        public CriteriaTypeAuthenticated(IHttpContextAccessor httpContextAccessor)
        {
            this.httpContextAccessor = httpContextAccessor;
        }

        public override string DisplayName => "Authenticated";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>();

        /// <summary>
        /// Validate compares SimpleValue ignoring case, so "TRUE" works like "True", and any other
        /// text fails whether or not the visitor is signed in.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label = "Authenticated",
                    PossibleValues = new List<EnumModel>(2)
                    {
                        new EnumModel { Value = "True" },
                        new EnumModel { Value = "False" }
                    }
                }
            }
        };

        public override bool Validate(RuleClause ruleClause, object argument)
        {
            var isAuthenticated = this.httpContextAccessor?.HttpContext?.User?.Identity?.IsAuthenticated;
            // && binds tighter than ||, which binds tighter than ?:. The test therefore reads:
            // (identity authenticated and the current profile not a guest, where a null profile
            // counts as not a guest) or (a remembered profile is present and is not a guest). For
            // example, an anonymous request with a non-guest remembered profile counts as signed
            // in.
            return isAuthenticated == true && SiteContext.Current.UserProfileDto?.IsGuest != true
                || SiteContext.Current.RememberedUserProfileDto != null && !SiteContext.Current.RememberedUserProfileDto.IsGuest
                ? ruleClause.SimpleValue.EqualsIgnoreCase("true")
                : ruleClause.SimpleValue.EqualsIgnoreCase("false");
        }
    }
}
