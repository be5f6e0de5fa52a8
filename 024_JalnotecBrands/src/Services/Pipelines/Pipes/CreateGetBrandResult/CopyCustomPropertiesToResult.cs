/*
 * When custom properties are requested, copies them onto the brand result from two sources: the
 * brand entity itself, and the parameter's CustomProperties list filtered to rows whose ParentId
 * is this brand's id.
 */
using System.Linq;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandResult
{
    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetBrandResultParameter, CreateGetBrandResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        public int Order => 500;

        public CreateGetBrandResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandResultParameter parameter, CreateGetBrandResultResult result)
        {
            if (parameter.GetCustomProperties)
            {
                HandlerBase.CopyCustomPropertiesToResult(
                    parameter.Brand,
                    result.GetBrandResult);

                // ToDictionary throws ArgumentException if two rows for this brand share a Name;
                // with no matching rows the dictionary is simply empty and the second copy gets
                // nothing.
                var customProperties = parameter.CustomProperties
                    .Where(o => o.ParentId == parameter.Brand.Id).ToDictionary(o => o.Name, o => o.Value);

                HandlerBase.CopyCustomPropertiesToResult(typeof(Brand), customProperties, result.GetBrandResult);
            }

            return result;
        }
    }
}
