/*
 * Adds no members, so its outcome comes only from the fields it inherits from ResultBase.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Email.Services.Results
{
    public class ShareEntityResult : ResultBase
    {
    }
}
