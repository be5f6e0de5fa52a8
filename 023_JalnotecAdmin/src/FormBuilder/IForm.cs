/*
 * A named form tied to an entity definition by name, holding elements whose children can be looked
 * up by a Guid id.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Admin.FormBuilder
{
    public interface IForm
    {
        IList<FormElement> Elements { get; set; }

        string EntityDefinitionName { get; set; }

        string Name { get; set; }

        IList<FormElement> GetChildElements(Guid id);
    }
}
