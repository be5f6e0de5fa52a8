/*
 * Paging input for parameter types: nullable page, page size and default page size, plus sort
 * text.
 */
namespace Jalnotec.Core.Services
{
	[System.Serializable]
    public abstract class PagingParameterBase : ParameterBase
	{
		public int? Page { get; set; }
        public int? PageSize { get; set; }
		public int? DefaultPageSize { get; set; }
		public string Sort { get; set; }
	}
}
