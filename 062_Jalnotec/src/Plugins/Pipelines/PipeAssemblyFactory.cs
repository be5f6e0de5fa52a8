/*
 * Runs a typed pipeline by resolving every registered pipe for a parameter/result pair and
 * executing them in order against one shared unit of work. Each pipe first passes through
 * GetPipeDependency, which may drop it when its DependencySystemSetting attribute does not match
 * the current setting. That decision is cached in the shared cache under the pipe's type name.
 * Survivors are grouped by dependency name, and only the lowest dependency order per name is kept.
 * The kept pipes then run by their own Order, each receiving the previous pipe's result.
 */
using System;
using System.Linq;
using System.Reflection;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Plugins.Pipelines
{
    public partial class PipeAssemblyFactory : IPipeAssemblyFactory, ISingletonLifetime, IDependency
    {
        private readonly Common.Dependencies.IDependencyLocator dependencyLocator;
        private readonly ICacheManager cacheManager;
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public PipeAssemblyFactory(Common.Dependencies.IDependencyLocator dependencyLocator, ICacheManager cacheManager, IPerRequestCacheManager perRequestCacheManager)
        {
            this.dependencyLocator = dependencyLocator;
            this.cacheManager = cacheManager;
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public virtual TOut ExecutePipeline<TIn, TOut>(TIn parameter, TOut result)
            where TIn : PipeParameterBase
            where TOut : PipeResultBase
        {
            
            var unitOfWork = this.dependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            // Example: two pipes share the name "Tax", with orders 500 and 999. Only the 500 pipe
            // survives the group step. The outer OrderBy then sorts survivors by IPipe.Order,
            // which is separate from the dependency order.
            foreach (var pipe in (from o in this.dependencyLocator.GetAllInstances<IPipe<TIn, TOut>>().Select(o => this.GetPipeDependency(o))
                                  where o != null
                                  group o by o.DependencyName
                      into o
                                  select o.OrderBy(p => p.DependencyOrder).First().Pipe).OrderBy(h => h.Order))
            {
                // The result object is threaded through the pipes, so each pipe sees whatever
                // earlier pipes wrote.
                result = pipe.Execute(unitOfWork, parameter, result);
                // A non-success code is logged and stops the run. That failing result is what the
                // caller gets back.
                if (result.ResultCode != ResultCode.Success)
                {
                    LogHelper.For(this).Error($"There was a problem executing a pipe in the pipeline.  Pipe: {pipe.GetType().Name}  Result: {result.ResultCode} - {result.SubCode}.  Message: {result.Message}.");
                    break;
                }

                // A pipe can end the run early without an error, and nothing is logged.
                if (result.ExitPipeline)
                {
                    break;
                }
            }

            return result;
        }

        private PipeDependency<TIn, TOut> GetPipeDependency<TIn, TOut>(IPipe<TIn, TOut> pipe)
        {
            var pipeType = pipe.GetType();
            var pipeDependencyCacheName = $"PipeDependency_{pipeType.FullName}";
            var dependencySystemSetting = pipeType.GetCustomAttribute<DependencySystemSetting>(false);
            // Both key parts are empty when the attribute is absent, but the override check below
            // is skipped in that case anyway.
            var overridenSettingForPipesCacheName = $"OverridenSettingForPipes_{dependencySystemSetting?.GroupType}_{dependencySystemSetting?.Name}";
            // A per-request override of the setting wins over the stored setting and the shared
            // cache. Its outcome is not written to the shared cache, so it affects only this
            // request.
            var settingOverridden = dependencySystemSetting != null && this.perRequestCacheManager.Contains(overridenSettingForPipesCacheName);

            // A cached null means an earlier call excluded this pipe type. A cached entry holds
            // only order and name, so it is rebuilt around the current pipe instance.
            if (!settingOverridden && this.cacheManager.Contains(pipeDependencyCacheName))
            {
                var cachedPipe = this.cacheManager.Get<PipeDependency<TIn, TOut>>(pipeDependencyCacheName);
                if (cachedPipe == null)
                {
                    return null;
                }

                return new PipeDependency<TIn, TOut>(cachedPipe.DependencyOrder, cachedPipe.DependencyName, pipe);
            }

            if (dependencySystemSetting != null)
            {
                if (settingOverridden)
                {
                    // The override value is compared case-insensitively to the attribute's Value.
                    // A mismatch drops the pipe without touching the shared cache.
                    if (!this.perRequestCacheManager.Get<string>(overridenSettingForPipesCacheName).EqualsIgnoreCase(dependencySystemSetting.Value))
                    {
                        return null;
                    }
                }
                else
                {
                    // The settings group is resolved by the name GroupType + "Settings". If either
                    // the group or the named property is absent, the pipe is kept.
                    var settingGroup = this.dependencyLocator.GetInstance<ISettingsGroup>(dependencySystemSetting.GroupType + "Settings");
                    if (settingGroup != null)
                    {
                        var property = settingGroup.GetType().GetProperty(dependencySystemSetting.Name);

                        if (property != null && !property.GetValue((object)settingGroup).ToString().EqualsIgnoreCase(dependencySystemSetting.Value))
                        {
                            // Caching null sends later calls through the cached path, which
                            // returns null without repeating the reflection lookup.
                            this.cacheManager.Add(pipeDependencyCacheName, null);
                            return null;
                        }
                    }
                }
            }

            var dependencyOrder = pipeType.GetCustomAttribute<DependencyOrder>(false);
            // Without a DependencyOrder attribute, types under "jalnotec." get 999 and others get
            // 500. Within a shared name, the non-jalnotec pipe therefore wins.
            var order = dependencyOrder != null ? dependencyOrder.Order : pipeType.FullName.ToLowerInvariant().StartsWith("jalnotec.") ? 999 : 500;
            var dependencyName = pipeType.GetCustomAttribute<DependencyName>(false);
            var name = dependencyName != null ? dependencyName.Name : pipeType.Name;

            if (!settingOverridden)
            {
                // The stored entry carries a null Pipe, because only order and name are reused by
                // the cached path.
                this.cacheManager.Add(pipeDependencyCacheName, new PipeDependency<TIn, TOut>(order, name, null));
            }
            return new PipeDependency<TIn, TOut>(order, name, pipe);
        }

        private partial class PipeDependency<TIn, TOut>
        {
            public int DependencyOrder { get; set; }

            public string DependencyName { get; set; }

            public IPipe<TIn, TOut> Pipe { get; set; }
        }
    }
}
