// Stand-in for the unserved FluentValidation.Mvc5 package (assembly FluentValidation.Mvc): an MVC
// model validator provider that runs the FluentValidation validator that its factory gives for a
// model's type, and reports each failure under the failing property's name.
namespace FluentValidation.Mvc
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.Mvc;

	public class FluentValidationModelValidatorProvider : ModelValidatorProvider
	{
		public IValidatorFactory ValidatorFactory { get; set; }

		/// <summary>
		/// Adds a provider, set up by the given action, to MVC's model validator providers.
		/// </summary>
		public static void Configure(Action<FluentValidationModelValidatorProvider> configurationExpression = null)
		{
			var provider = new FluentValidationModelValidatorProvider();
			configurationExpression?.Invoke(provider);
			ModelValidatorProviders.Providers.Add(provider);
		}

		public override IEnumerable<ModelValidator> GetValidators(ModelMetadata metadata, ControllerContext context)
		{
			var validator = this.ValidatorFactory?.GetValidator(metadata.ModelType);
			if (validator == null)
			{
				yield break;
			}

			yield return new FluentValidationModelValidator(metadata, context, validator);
		}

		private class FluentValidationModelValidator : ModelValidator
		{
			private readonly IValidator validator;

			public FluentValidationModelValidator(ModelMetadata metadata, ControllerContext controllerContext, IValidator validator)
				: base(metadata, controllerContext)
			{
				this.validator = validator;
			}

			public override IEnumerable<ModelValidationResult> Validate(object container)
			{
				if (this.Metadata.Model == null)
				{
					return Enumerable.Empty<ModelValidationResult>();
				}

				var result = this.validator.Validate(new ValidationContext<object>(this.Metadata.Model));
				return result.Errors.Select(o => new ModelValidationResult { MemberName = o.PropertyName, Message = o.ErrorMessage }).ToList();
			}
		}
	}
}
