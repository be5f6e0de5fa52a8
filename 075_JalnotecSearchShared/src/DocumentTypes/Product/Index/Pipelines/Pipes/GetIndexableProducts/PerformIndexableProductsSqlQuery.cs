/*
 * Lets Version 2 builds pass through unchanged and stops any other build version with
 * NotSupportedException.
 */
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Pipes.GetIndexableProducts;

[Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.example/commerce/b2b/docs/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.")]
public sealed class PerformIndexableProductsSqlQuery : IPipe<GetSearchIndexableProductsParameter, GetSearchIndexableProductsResult>
{
	/// <summary>
	/// Runs at 300, after the statement-combining pipe at 200, so a Version 1 statement can be
	/// formatted there and still be rejected here.
	/// </summary>
	public int Order => 300;

	public GetSearchIndexableProductsResult Execute(IUnitOfWork unitOfWork, GetSearchIndexableProductsParameter parameter, GetSearchIndexableProductsResult result)
	{
		if (parameter.BuildVersion == BuildVersion.Version2)
		{
			return result;
		}

		// Every build version other than Version2 ends here, including the default enum value when
		// no version is set.
		throw new NotSupportedException("Search Build Version 1 is no longer supported. Please upgrade to Search Build Version 2.");
	}
}
