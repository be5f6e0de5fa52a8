/*
 * Rule criterion that passes or fails on whether the argument is a UserProfile, with no criteria
 * object, property or value needed.
 */
using JalnoTec.Model;
using JalnoTec.Model.Attributes.Dependency;
using JalnoTec.Model.Interfaces.Dependency;
using Jalnotec.Plugins.RulesEngine;

namespace Jalnotec.Core.Plugins.CriteriaTypes
{
	[DependencyName("Authenticated")]
	public class CriteriaTypeAuthenticated : ICriteriaType, IDependency
	{
		public virtual string DisplayName => "Authenticated";

		public virtual bool RequiresCriteriaObject => false;

		public virtual bool RequiresCriteriaProperty => false;

		public virtual bool RequiresCriteriaValue => false;

		public virtual string CriteriaValueLabel => string.Empty;

		public virtual bool RequiresValueType => true;

		public virtual bool RequiresGeocode => false;

		public virtual bool Validate(RuleClause ruleClause, object argument)
		{
			var user = argument as UserProfile;

			// Any SimpleValue other than true, in any case, inverts the test, so a null or
			// non-profile argument then passes.
			if (ruleClause.SimpleValue.EqualsIgnoreCase("true"))
			{
				return user != null;
			}

			return user == null;
		}
	}
}
