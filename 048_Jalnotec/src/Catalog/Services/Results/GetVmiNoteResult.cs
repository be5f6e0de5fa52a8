/*
 * Wraps one VMI note entity as a service result.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiNoteResult : ResultBase
    {
        public VmiNote VmiNote { get; set; }
    }
}
