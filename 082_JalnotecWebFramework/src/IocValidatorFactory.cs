/*
 * FluentValidation factory that resolves a validator for a requested validator type and memoizes
 * the result per request under a key built from that type. Validators whose first generic argument
 * is a ContentItemModel come from the hierarchical generic type locator. Other types come from the
 * container only when registered, and null is returned otherwise.
 */
using System;
using System.Linq;
using FluentValidation;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.WebFramework.Content;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.WebFramework
{
    public class IocValidatorFactory : ValidatorFactoryBase
    {
        protected readonly IIocContainer IocContainer;
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly IHierarchicalGenericTypeLocator HierarchicalGenericTypeLocator;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        /// <summary>
        /// The locator and per-request cache are resolved at construction, so both must be
        /// registered before this factory is built.
        /// </summary>
        public IocValidatorFactory(IIocContainer iocContainer, IDependencyLocator dependencyLocator)
        {
            this.IocContainer = iocContainer;
            this.DependencyLocator = dependencyLocator;
            this.HierarchicalGenericTypeLocator = this.DependencyLocator.GetInstance<IHierarchicalGenericTypeLocator>();
            this.PerRequestCacheManager = this.DependencyLocator.GetInstance<IPerRequestCacheManager>();
        }

        public override IValidator CreateInstance(Type validatorType)
        {
            // The key ends with the type's ToString, so each closed validator type, such as one
            // for model A and one for model B, gets its own entry.
            return PerRequestCacheManager.Get($"{nameof(IocValidatorFactory)}-{nameof(CreateInstance)}-{validatorType}", () => 
            {
                // Only the first generic argument is checked; for such a model the locator is
                // asked for an AbstractValidator<> instance for that argument, and the as cast
                // yields null for anything that is not an IValidator.
                if (validatorType.GenericTypeArguments.Length != 0 && typeof(ContentItemModel).IsAssignableFrom(validatorType.GenericTypeArguments.First()))
                {
                    return HierarchicalGenericTypeLocator.LocateInstanceFor(validatorType.GenericTypeArguments.First(), typeof(AbstractValidator<>)) as IValidator;
                }

                if (IocContainer.IsRegistered(validatorType))
                {
                    return DependencyLocator.GetInstance(validatorType) as IValidator;
                }

                // Null means no validator exists for this type.
                return null;
            });
        }
    }
}
