/*
 * Turns an enum type, named by a string, into label and value pairs for display, dropping values
 * the current user's roles do not permit. The type is looked up by name first through Type.GetType
 * and then across the assemblies from the injected provider. Each value's label comes from
 * GetLabelFor, which uses a Description attribute when there is one and otherwise the split enum
 * name.
 */
namespace Jalnotec.Core.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Attributes;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;

    public class EnumModelProvider : IEnumModelProvider
    {
        private readonly IAssemblyProvider assemblyProvider;
        private readonly IAuthenticationService authenticationService;

        public EnumModelProvider(IAuthenticationService authenticationService, IAssemblyProvider assemblyProvider)
        {
            this.authenticationService = authenticationService;
            this.assemblyProvider = assemblyProvider;
        }

        public List<EnumModel> GetListFor(string typeName)
        {
            if (typeName.IsBlank())
            {
                throw new ArgumentNullException(nameof(typeName));
            }

            // Puts back '+', the separator .NET uses in nested type names, in case it arrived as a
            // space.
            typeName = typeName.Replace(" ", "+");

            // Type.GetType alone resolves an unqualified name only in the calling assembly or
            // mscorlib, so the provided assemblies are searched as well and the first match wins.
            var enumType = Type.GetType(typeName) ?? this.assemblyProvider.Assemblies
                                                               .Select(a => a.GetType(typeName))
                                                               .FirstOrDefault(t => t != null);

            if (enumType == null)
            {
                throw new ArgumentException("There was no Type found for the typeName of " + typeName, nameof(typeName));
            }

            return Enum.GetValues(enumType).Cast<object>().Select(
                value =>
                {
                    // The null-conditional makes a value with no matching field count as having no
                    // attribute, so it is kept.
                    var attributes = enumType.GetField(value.ToString())?.GetCustomAttributes(typeof(EnumAuthorizeAttribute), true);
                    if (attributes != null && attributes.Length > 0)
                    {
                        // Only the first EnumAuthorize attribute counts. The value is dropped when
                        // the user is in none of its roles, so with roles Admin and Editor an
                        // Editor keeps it, and an empty role list drops it for everyone.
                        if (((EnumAuthorizeAttribute)attributes[0]).AllowedRoles.All(o => !this.authenticationService.IsUserInRole(this.authenticationService.Identity.Name, o)))
                        {
                            return null;
                        }
                    }

                    return new EnumModel
                        {
                            Label = this.GetLabelFor(enumType, value),
                            Value = value.ToString(),
                        };
                }).Where(o => o != null).ToList();
        }

        public string GetLabelFor(Type type, object value)
        {
            var attributes = type.GetField(value.ToString())?.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true);
            if (attributes?.Length > 0)
            {
                return ((System.ComponentModel.DescriptionAttribute)attributes[0]).Description;
            }

            return Enum.GetName(type, value).SplitCamelCase();
        }
    }
}
