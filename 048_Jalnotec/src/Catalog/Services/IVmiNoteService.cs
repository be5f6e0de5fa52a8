/*
 * Declares get, list, add, update and remove calls for Vmi notes, each a single parameter object
 * in and result out; unlike bins and locations it has no batch forms.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface IVmiNoteService : ISingletonLifetime, IDependency
    {
        GetVmiNoteResult GetVmiNote(GetVmiNoteParameter parameter);

        AddVmiNoteResult AddVmiNote(AddVmiNoteParameter parameter);

        GetVmiNoteCollectionResult GetVmiNoteCollection(GetVmiNoteCollectionParameter parameter);

        RemoveVmiNoteResult RemoveVmiNote(RemoveVmiNoteParameter parameter);

        UpdateVmiNoteResult UpdateVmiNote(UpdateVmiNoteParameter parameter);
    }
}
