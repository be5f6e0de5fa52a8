/*
 * Input for collecting search-indexable products, carrying the incremental flag, query timeout,
 * build version and an optional language restriction.
 */
using System;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;

public class GetSearchIndexableProductsParameter : PipeParameterBase
{
	public GetSearchIndexableProductsParameter(bool isIncremental)
	{
		this.IsIncremental = isIncremental;
	}

	public GetSearchIndexableProductsParameter(bool isIncremental, int queryTimeout, BuildVersion buildVersion)
	{
		this.IsIncremental = isIncremental;
		this.QueryTimeout = queryTimeout;
		this.BuildVersion = buildVersion;
	}

	/// <summary>
	/// Defaults to 7200 seconds, which the one-argument constructor keeps.
	/// </summary>
	public int QueryTimeout { get; set; } = (int)TimeSpan.FromHours(2).TotalSeconds;

	public bool IsIncremental { get; set; }

	public BuildVersion BuildVersion { get; set; }

	/// <summary>
	/// Null means every language; otherwise PerformIndexableProductsV2 keeps only languages whose
	/// code is listed.
	/// </summary>
	public ICollection<string>? LanguageCodes { get; set; }
}
