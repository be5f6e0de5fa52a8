/*
 * Keeps a theme text per website in the MobiusTheme table, keyed by the site context's website id.
 * A read takes the first matching row's Value, or null when the website has no row. A save loads a
 * tracked row, or creates and inserts one for the website, then sets its Value and calls Save on
 * the caller's unit of work.
 */
namespace Jalnotec.Spire.Services
{
    using System.Data.Entity;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// The website's theme (written from its caller, 076's ContentController): the JSON text of the
    /// website's <see cref="MobiusTheme"/> row, null when it has none; a save writes that row.
    /// </summary>
    public class MobiusThemeService : IMobiusThemeService, ISingletonLifetime
    {
        public async Task<string> GetThemeAsync(IUnitOfWork unitOfWork, ISiteContext siteContext, CancellationToken cancellationToken)
        {
            var websiteId = siteContext.WebsiteDto.Id;
            // An untracked query is enough here because the value is only read.
            return await unitOfWork.GetRepository<MobiusTheme>().GetTableAsNoTracking().Where(o => o.WebsiteId == websiteId).Select(o => o.Value).FirstOrDefaultAsync(cancellationToken);
        }

        public async Task SaveThemeAsync(IUnitOfWork unitOfWork, ISiteContext siteContext, string theme, CancellationToken cancellationToken)
        {
            var websiteId = siteContext.WebsiteDto.Id;
            var repository = unitOfWork.GetRepository<MobiusTheme>();
            // The row is tracked, so the later change to Value is seen by Save.
            var row = await repository.GetTable().FirstOrDefaultAsync(o => o.WebsiteId == websiteId, cancellationToken);
            if (row == null)
            {
                row = repository.Create();
                row.WebsiteId = websiteId;
                repository.Insert(row);
            }

            // A null theme is stored as an empty string, so a later read returns "" rather than
            // null.
            row.Value = theme ?? string.Empty;
            unitOfWork.Save();
        }
    }
}
