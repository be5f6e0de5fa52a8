/*
 * Wraps the list of VMI user import records passed in one import request.
 */
using System.Collections.Generic;
using Jalnotec.Account.Services.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class ImportVmiUsersParameter : ParameterBase
    {
        public List<VmiUserImportDto> VmiUsers { get; set; }
    }
}
