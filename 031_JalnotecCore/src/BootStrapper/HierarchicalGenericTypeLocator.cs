/*
 * Finds implementations of a generic interface closed over a type or, failing that, over its base
 * classes: for Derived : Base and IHandler<>, it tries IHandler<Derived>, then IHandler<Base>,
 * then IHandler<object>. Candidates are concrete types from every potential dependency assembly,
 * ordered by the nearest DependencyOrder on their class chain, or 999 when none is found. The
 * chosen types are cached per (type, interface) pair in static dictionaries shared by every
 * instance. Instances are resolved through the dependency locator on each call.
 */
namespace Jalnotec.Core.BootStrapper
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class HierarchicalGenericTypeLocator : IHierarchicalGenericTypeLocator, IDependency
    {
        /// <summary>
        /// Cache for LocateInstanceFor holding the chosen type per pair, or NullType when none was
        /// found, so misses are cached too.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, Type>, Type> LocateInstanceForTypes = new ConcurrentDictionary<Tuple<Type, Type>, Type>();
        /// <summary>
        /// The per type cache of located instance types.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, Type>, List<Type>> LocateInstancesForTypes = new ConcurrentDictionary<Tuple<Type, Type>, List<Type>>();

        /// <summary>
        /// The dependency locator
        /// </summary>
        private IDependencyLocator dependencyLocator;

        /// <summary>
        /// The assembly provider
        /// </summary>
        private IAssemblyProvider assemblyProvider;


        #region Constructors

        public HierarchicalGenericTypeLocator(IDependencyLocator dependencyLocator, IAssemblyProvider assemblyProvider)
        {
            this.dependencyLocator = dependencyLocator;
            this.assemblyProvider = assemblyProvider;
        }

        #endregion

        /// <summary>
        /// The nearest level with any match wins, even over a lower Order on a base level. Within
        /// that level the lowest Order wins, and ties go to the first type found in assembly scan
        /// order. Returns null when nothing matches.
        /// </summary>
        public object LocateInstanceFor(Type type, Type interfaceType)
        {
            var typeKey = new Tuple<Type, Type>(type, interfaceType);
            // GetOrAdd may run the factory more than once when first calls overlap, but only one
            // result is kept per key.
            var locateInstanceForType = LocateInstanceForTypes.GetOrAdd(typeKey, _ =>
            {
                var currentType = type;
                while (currentType != null)
                {
                    Type typeToFind;

                    try
                    {
                        // MakeGenericType throws ArgumentException when the type breaks the
                        // interface's generic constraints; the walk stops there and higher base
                        // types are not tried.
                        typeToFind = interfaceType.MakeGenericType(currentType);
                    }
                    catch (ArgumentException)
                    {
                        break;
                    }

                    var typeInformations = this.GetPossibleTypes(typeToFind);
                    if (typeInformations.Any())
                    {
                        return typeInformations.OrderBy(o => o.Order).First().Type;
                    }

                    currentType = currentType.BaseType;
                }

                return typeof(NullType);
            });

            return locateInstanceForType == typeof(NullType) ? null : this.dependencyLocator.GetInstance(locateInstanceForType);
        }

        /// <summary>
        /// Every implementation of the generic interface closed over the type or one of its base
        /// types, lowest Order first; between equal orders those for the type itself come before
        /// those for its base types. Only the types are cached; the instances are resolved on each
        /// call.
        /// </summary>
        public IEnumerable<object> LocateInstancesFor(Type type, Type interfaceType)
        {
            var typeKey = new Tuple<Type, Type>(type, interfaceType);
            var locateInstancesForTypes = LocateInstancesForTypes.GetOrAdd(typeKey, _ =>
            {
                var typeInformations = new List<TypeInformation>();
                for (var currentType = type; currentType != null; currentType = currentType.BaseType)
                {
                    Type typeToFind;

                    try
                    {
                        typeToFind = interfaceType.MakeGenericType(currentType);
                    }
                    catch (ArgumentException)
                    {
                        break;
                    }

                    typeInformations.AddRange(this.GetPossibleTypes(typeToFind));
                }

                // Distinct keeps the first occurrence, so a class found at several levels appears
                // once.
                return typeInformations.OrderBy(o => o.Order).Select(o => o.Type).Distinct().ToList();
            });

            // ToList resolves every instance now, afresh on each call.
            return locateInstancesForTypes.Select(o => this.dependencyLocator.GetInstance(o)).ToList();
        }

        /// <summary>
        /// Scans every type of every potential dependency assembly, so this cost falls on cache
        /// misses only; the !IsAbstract test also drops interfaces. An assembly that throws
        /// ReflectionTypeLoadException contributes nothing.
        /// </summary>
        private List<TypeInformation> GetPossibleTypes(Type lookingForType)
        {
            var potentialTypes = new List<TypeInformation>();

            foreach (var assembly in this.assemblyProvider.PotentialDependencyAssemblies)
            {
                try
                {
                    foreach (var type in assembly.GetTypesWithLoaderExceptions().Where(x => lookingForType.IsAssignableFrom(x) && !x.IsAbstract))
                    {
                        potentialTypes.Add(
                                           new TypeInformation
                                           {
                                               Type = type,
                                               Order = this.GetDependencyOrder(type),
                                               Name = this.GetDependencyName(type)
                                           });
                    }
                }
                catch (ReflectionTypeLoadException)
                {
                }
            }

            return potentialTypes;
        }

        /// <summary>
        /// Returns the nearest DependencyName on the class or a base class; without one, it returns
        /// a fresh GUID string, so unnamed types never share a name.
        /// </summary>
        private string GetDependencyName(Type type)
        {
            var currentType = type;
            while (currentType != null)
            {
                var name = currentType.GetCustomAttribute<DependencyName>(false);
                if (name != null)
                {
                    return name.Name;
                }

                currentType = currentType.BaseType;
            }

            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Unlike DependencyRegistrar, which reads only the type's own attribute, this counts a
        /// DependencyOrder on any base class, and the default is 999 whatever the namespace.
        /// </summary>
        private int GetDependencyOrder(Type type)
        {
            var currentType = type;
            while (currentType != null)
            {
                var order = currentType.GetCustomAttribute<DependencyOrder>(false);
                if (order != null)
                {
                    return order.Order;
                }

                currentType = currentType.BaseType;
            }

            return 999;
        }

        /// <summary>
        /// Sentinel stored for a pair with no implementation; LocateInstanceFor turns it into null.
        /// </summary>
        private class NullType
        {
        }

        private class TypeInformation
        {
            public Type Type { get; set; }

            public int Order { get; set; }

            public string Name { get; set; }
        }
    }
}
