/*
 * Pairs a user id with the VMI location names and roles to import; both lists default to null.
 */
namespace Jalnotec.Account.Services.Dtos
{
    using System;
    using System.Collections.Generic;

    public class VmiUserImportDto
    {
        public Guid UserId { get; set; }

        public List<string> VmiLocationNames { get; set; }

        public List<string> VmiRoles { get; set; }
    }
}
