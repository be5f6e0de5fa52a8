/*
 * Checks whether a user profile belongs to a named role, as one kind of rule criterion. The
 * parameter descriptions give an editor the two allowed operators and the role names it can choose
 * from. Validate then reads a rule clause's operator and role name and asks the authentication
 * service whether the user is in that role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    [DependencyName("UserRole")]
    public class CriteriaTypeUserRole : CriteriaTypeBase
    {
        /// <summary>
        /// Used only to label the comparison operators in the parameter descriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Supplies the role list for the parameter descriptions and the membership check in
        /// Validate.
        /// </summary>
        protected readonly IAuthenticationService AuthenticationService;

        public CriteriaTypeUserRole(IAuthenticationService authenticationService, IEnumModelProvider enumModelProvider)
        {
            EnumModelProvider = enumModelProvider;
            AuthenticationService = authenticationService;
        }

        /// <summary>
        /// Names the same type that Validate casts its argument to.
        /// </summary>
        public override string CriteriaObject => "UserProfileDto";

        public override string DisplayName => "User Role";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// A new list is built on each read, and these two are the only operators Validate accepts.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator> { RuleClauseComparisonOperator.Equals, RuleClauseComparisonOperator.NotEquals };

        /// <summary>
        /// Rebuilt on every read, refetching all roles each time; roles starting with braretia_ or cms_,
        /// in any letter case, are left out.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel
                    {
                        Value = x.ToString(),
                        Label = EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                    }).ToArray()
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label = "Role Name",
                    PossibleValues = AuthenticationService.GetAllRoles().Where(o => !o.RoleName.StartsWithIgnoreCase("braretia_") && !o.RoleName.StartsWithIgnoreCase("cms_")).Select(o => new EnumModel { Value = o.RoleName }).ToArray()
                }
            }
        };

        /// <summary>
        /// The operator is matched by plain case-sensitive string equality against the enum names,
        /// so a clause must hold exactly "Equals" or "NotEquals".
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // Any argument that is not a UserProfileDto, including null, becomes a null user: it
            // fails Equals and passes NotEquals.
            var user = argument as UserProfileDto;
            // The role name is passed to IsUserInRole as stored, without trimming or checking it
            // against the offered list.
            var roleName = ruleClause.SimpleValue;

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                return user != null && AuthenticationService.IsUserInRole(user.UserName, roleName);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                return user == null || !AuthenticationService.IsUserInRole(user.UserName, roleName);
            }

            // A null, empty or unrecognised operator reaches here and throws instead of returning
            // false.
            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }
}
