/*
 * Passes a clause when the personas on SiteContext.Current include (EqualTo) or exclude
 * (NotEqualTo) the persona whose Guid is stored in SimpleValue. ParameterDescriptions builds the
 * editor's operator choices from ValidRuleClauseComparisonOperators, with labels from the enum
 * model provider. It marks SimpleValue as a lookup field over the Persona type named by
 * LookupObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    [DependencyName("CurrentPersona")]
    public class CriteriaTypeCurrentPersona : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeCurrentPersona(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }
        
        public override string LookupObject => nameof(Persona);

        public override string DisplayName => "Current Segment";
        public override bool RequiresCriteriaObject => false;
        public override bool RequiresCriteriaProperty => false;
        public override bool RequiresCriteriaValue => false;
        public override string CriteriaValueLabel => string.Empty;
        public override bool RequiresValueType => false;
        public override bool RequiresGeocode => false;

        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators =>
            new List<RuleClauseComparisonOperator>()
            {
                RuleClauseComparisonOperator.EqualTo,
                RuleClauseComparisonOperator.NotEqualTo
            };

        /// <summary>
        /// Expression-bodied, so each read builds a new dictionary and asks the enum model provider
        /// for a label once per valid operator.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions =>
            new()
            {
                {
                    "ComparisonOperator", new CriteriaTypeParameter()
                    {
                        Label = "Select Based On",
                        PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel()
                        {
                            Value = x.ToString(),
                            Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                    }
                },
                {
                    "SimpleValue", new CriteriaTypeParameter()
                    {
                        Label = "Current Segment",
                        LookupField = true
                    }
                },
            };
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            var personaId = Guid.Empty;
            // Null, empty or non-Guid text makes this throw; the rules engine catches that, logs
            // it and treats the clause as failed.
            if (!Guid.TryParse(ruleClause.SimpleValue, out personaId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }
            
            // ComparisonOperator is a string compared with the enum member name exactly, so
            // "EqualTo" matches but "equalto" reaches the throw at the end.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.EqualTo.ToString())
            {
                return SiteContext.Current.PersonaDtos.Any(o => o.Id == personaId);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqualTo.ToString())
            {
                // With no personas in the context, EqualTo yields false and NotEqualTo yields
                // true, since All over an empty sequence is true.
                return SiteContext.Current.PersonaDtos.All(o => o.Id != personaId);
            }

            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }
}
