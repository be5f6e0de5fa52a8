/*
 * Lists the two security option kinds, Console and StoreFront; Console, as zero, is the default.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Translation;
using Jalnotec.IdentityServer.Models;

namespace Jalnotec.IdentityServer.Options
{
    public enum SecurityOptionsType
    {
        Console,
        StoreFront,
    }
}
