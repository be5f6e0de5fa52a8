/*
 * Builds a database query over the content page states of the current website, leaves out
 * retracted rows, narrows the query by the given filter terms and groups the rows it returns.
 * FilterContent passes the query through each Add*Filters step in turn. A step with no matching
 * terms returns the query unchanged. Conditions from different steps must all hold, while several
 * ids in one step are alternatives. Terms whose key starts with "MISSING:" keep rows whose content
 * has no state row at all for any listed value. All steps share the repository taken from the
 * constructor's unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.ContentAdmin.Services;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class TreeFilterService : ITreeFilterService, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IRepository<ContentPageState> ContentPageStateRepository;

        public TreeFilterService(IUnitOfWorkFactory unitOfWorkFactory, IContentContextProvider contentContextProvider)
        {
            // The unit of work is created once per service instance, and the repository comes from
            // it, so the main query and every missing-value subquery read the same table source.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentContextProvider = contentContextProvider;

            ContentPageStateRepository = UnitOfWork.GetRepository<ContentPageState>();
        }

        public IDictionary<string, List<ContentPageState>> FilterContent(IList<TreeFilterSearchTerm> filterTerms)
        {
            // Website and retraction conditions come before every filter term, so each returned
            // row belongs to the current website whatever terms are passed.
            var query = ContentPageStateRepository.GetTable().Where(o => o.WebsiteId == ContentContextProvider.CurrentWebsite.Id && !o.IsRetracted);

            query = AddLanguageFilters(query, filterTerms);
            query = AddMissingLanguageFilters(query, filterTerms);

            query = AddPersonaFilters(query, filterTerms);
            query = AddMissingPersonaFilters(query, filterTerms);

            query = AddDeviceFilters(query, filterTerms);
            query = AddMissingDeviceFilters(query, filterTerms);

            query = AddStatusFilters(query, filterTerms);

            // AsEnumerable moves grouping and key building into memory over the loaded rows; a row
            // with VariantKey A and ContentKey B lands in the list under "A-B", together with
            // every other row sharing both keys.
            return query
                .AsEnumerable()
                .GroupBy(o => o.VariantKey + "-" + o.ContentKey)
                .ToDictionary(o => o.Key, o => o.ToList());
        }

        private IQueryable<ContentPageState> AddLanguageFilters(
            IQueryable<ContentPageState> contentPageStateQuery,
            IList<TreeFilterSearchTerm> filterTerms)
        {
            // Plain language keys go through Guid.Parse, so a key that is not a Guid throws
            // FormatException here.
            if (filterTerms.Any(o => o.Type == TreeFilterSearchType.Language && !o.Key.StartsWith("MISSING:")))
            {
                var languageIds = filterTerms.Where(o =>
                    o.Type == TreeFilterSearchType.Language && !o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key)).ToArray();

                // Rows with a null LanguageId never match once a language term is given.
                contentPageStateQuery = contentPageStateQuery.Where(o => o.LanguageId != null && languageIds.Contains(o.LanguageId.Value));
            }

            return contentPageStateQuery;
        }

        private IQueryable<ContentPageState> AddMissingLanguageFilters(
            IQueryable<ContentPageState> contentPageStateQuery,
            IList<TreeFilterSearchTerm> filterTerms)
        {
            if (filterTerms.Any(o => o.Type == TreeFilterSearchType.Language && o.Key.StartsWith("MISSING:")))
            {
                var contentPageStateTable = ContentPageStateRepository.GetTable();
                var languageIds = filterTerms.Where(o =>
                    o.Type == TreeFilterSearchType.Language && o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key.Replace("MISSING:", string.Empty))).ToArray();

                // The subquery searches the whole table rather than the narrowed query; with
                // MISSING:X, content C having rows in languages X and Y is dropped entirely, while
                // content D having only Y is kept.
                contentPageStateQuery = contentPageStateQuery.Where(o => o.LanguageId != null && !contentPageStateTable.Any(p =>
                    p.ContentKey == o.ContentKey && p.LanguageId != null && languageIds.Contains(p.LanguageId.Value)));
            }

            return contentPageStateQuery;
        }

        private IQueryable<ContentPageState> AddPersonaFilters(
            IQueryable<ContentPageState> contentPageStateQuery,
            IList<TreeFilterSearchTerm> filterTerms)
        {
            if (filterTerms.Any(o => o.Type == TreeFilterSearchType.CustomerSegment && !o.Key.StartsWith("MISSING:")))
            {
                // CustomerSegment terms filter on PersonaId; keys are parsed as Guids exactly as
                // for languages.
                var personaIds = filterTerms.Where(o =>
                    o.Type == TreeFilterSearchType.CustomerSegment && !o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key)).ToArray();

                contentPageStateQuery = contentPageStateQuery.Where(o => o.PersonaId != null && personaIds.Contains(o.PersonaId.Value));
            }

            return contentPageStateQuery;
        }

        private IQueryable<ContentPageState> AddMissingPersonaFilters(
            IQueryable<ContentPageState> contentPageStateQuery,
            IList<TreeFilterSearchTerm> filterTerms)
        {
            if (filterTerms.Any(o => o.Type == TreeFilterSearchType.CustomerSegment && o.Key.StartsWith("MISSING:")))
            {
                var contentPageStateTable = ContentPageStateRepository.GetTable();
                var personaIds = filterTerms.Where(o =>
                    o.Type == TreeFilterSearchType.CustomerSegment && o.Key.StartsWith("MISSING:")).Select(o => Guid.Parse(o.Key.Replace("MISSING:", string.Empty))).ToArray();

                // Same rule as missing languages: every row of content that has a state row for
                // any listed persona is removed, and rows with a null PersonaId are also excluded.
                contentPageStateQuery = contentPageStateQuery.Where(o => o.PersonaId != null && !contentPageStateTable.Any(p =>
                    p.ContentKey == o.ContentKey && p.PersonaId != null && personaIds.Contains(p.PersonaId.Value)));
            }

            return contentPageStateQuery;
        }

        private IQueryable<ContentPageState> AddDeviceFilters(
            IQueryable<ContentPageState> contentPageStateQuery,
            IList<TreeFilterSearchTerm> filterTerms)
        {
            if (filterTerms.Any(o => o.Type == TreeFilterSearchType.Device && !o.Key.StartsWith("MISSING:")))
            {
                var devices = filterTerms.Where(o =>
                    o.Type == TreeFilterSearchType.Device && !o.Key.StartsWith("MISSING:")).Select(o => o.Key.ToLower()).ToArray();

                // Matching is case-insensitive because both the term keys and DeviceType are
                // lowercased; null and empty device types are excluded.
                contentPageStateQuery = contentPageStateQuery.Where(o => o.DeviceType != null && o.DeviceType != string.Empty && devices.Contains(o.DeviceType.ToLower()));
            }

            return contentPageStateQuery;
        }

        private IQueryable<ContentPageState> AddMissingDeviceFilters(
            IQueryable<ContentPageState> contentPageStateQuery,
            IList<TreeFilterSearchTerm> filterTerms)
        {
            if (filterTerms.Any(o => o.Type == TreeFilterSearchType.Device && o.Key.StartsWith("MISSING:")))
            {
                var contentPageStateTable = ContentPageStateRepository.GetTable();
                var deviceTypes = filterTerms.Where(o =>
                    o.Type == TreeFilterSearchType.Device && o.Key.StartsWith("MISSING:")).Select(o => o.Key.Replace("MISSING:", string.Empty)).ToArray();

                // Unlike the plain device filter, this comparison lowercases neither side, so
                // "MISSING:Mobile" only excludes content with a DeviceType of exactly "Mobile".
                contentPageStateQuery = contentPageStateQuery.Where(o => o.DeviceType != null && !contentPageStateTable.Any(p =>
                    p.ContentKey == o.ContentKey && p.DeviceType != null && deviceTypes.Contains(p.DeviceType)));
            }

            return contentPageStateQuery;
        }

        private IQueryable<ContentPageState> AddStatusFilters(
            IQueryable<ContentPageState> contentPageStateQuery,
            IList<TreeFilterSearchTerm> filterTerms)
        {
            if (filterTerms.Any(o => o.Type == TreeFilterSearchType.Status))
            {
                // Each flag is set when any Status term names that state, ignoring case; a status
                // key matching none of the three names sets no flag and adds no condition.
                var unpublished = filterTerms.Where(o => o.Type == TreeFilterSearchType.Status).Any(o =>
                    o.Key.EqualsIgnoreCase(TreeFilterStatusType.Unpublished.ToString()));
                var waitingForApproval = filterTerms.Where(o => o.Type == TreeFilterSearchType.Status).Any(o =>
                    o.Key.EqualsIgnoreCase(TreeFilterStatusType.WaitingForApproval.ToString()));
                var published = filterTerms.Where(o => o.Type == TreeFilterSearchType.Status).Any(o =>
                    o.Key.EqualsIgnoreCase(TreeFilterStatusType.Published.ToString()));

                if (unpublished || waitingForApproval)
                {
                    // Unpublished and WaitingForApproval are alternatives within one condition, so
                    // selecting both keeps rows that are either.
                    contentPageStateQuery = contentPageStateQuery.Where(
                        o => unpublished && o.IsUnpublished || waitingForApproval && o.IsWaitingForApproval);
                }

                // Published is applied as a separate Where, so combined with Unpublished a row
                // must be IsUnpublished and also have PublishOn or FuturePublishOn at or before
                // now.
                if (published)
                {
                    // The current time comes from DateTimeProvider.Current rather than the system
                    // clock directly, and a row qualifies if either its publish date or its future
                    // publish date has been reached.
                    contentPageStateQuery = contentPageStateQuery.Where(o => o.PublishOn <= DateTimeProvider.Current.Now || o.FuturePublishOn <= DateTimeProvider.Current.Now);
                }
            }

            return contentPageStateQuery;
        }
    }
}
