/*
 * Result of adding several cart lines at once, holding the refreshed cart, the product lookup, one
 * result per attempted line and a flag set when some lines were not added.
 */
namespace Jalnotec.Cart.Services.Results
{
	using System.Collections.Generic;
	using System.Diagnostics;
	using Jalnotec.Catalog.Services.Results;
	using Jalnotec.Core.Services;

	public class AddCartLineCollectionResult : ResultBase
	{
		public Stopwatch Stopwatch { get; set; }

		public GetCartResult GetCartResult { get; set; }

		public GetProductCollectionResult GetProductCollectionResult { get; set; }

		public bool NotAllAddedToCart { get; set; }

		/// <summary>
		/// Starts as an empty list, so handlers can append per-line results without checking for
		/// null.
		/// </summary>
		public ICollection<AddCartLineResult> AddCartLineResultCollection { get; set; } = new List<AddCartLineResult>();
	}
}
