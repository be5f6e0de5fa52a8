/*
 * Converts the "Pages" field of each MobileLinkList content item into MobileLinkListAction child
 * widgets, one per string in the field's list, with that string as the action's Type. A
 * "MobileLinkListMigrator:RanMigration" DatabaseScript row marks the work as done, and the check
 * for it comes first. The marker is inserted inside the same transaction as the migration, so a
 * failure rolls the marker back and the next run tries again. An empty list creates no actions but
 * still lets the marker be written.
 */
using System.Linq;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public sealed class MobileLinkListMigrator : IContentMigrator, IMultiInstanceDependency, IDependency
    {
        private readonly IContentContextProvider contentContextProvider;
        private readonly IContentCreatorHelper contentCreatorHelper;
        private readonly IContentItemRepository contentItemRepository;
        private readonly IUnitOfWork unitOfWork;
        
        public MobileLinkListMigrator(IContentContextProvider contentContextProvider, IContentCreatorHelper contentCreatorHelper, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.contentContextProvider = contentContextProvider;
            this.contentCreatorHelper = contentCreatorHelper;
            
            // One unit of work is taken at construction and reused for the marker check, the
            // queries and the transaction.
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.contentItemRepository = this.unitOfWork.GetTypedRepository<IContentItemRepository>();
        }
        
        void IContentMigrator.MigrateContent()
        {
            if (this.unitOfWork.GetRepository<DatabaseScript>().GetTableAsNoTracking().Any(o => o.ScriptName == "MobileLinkListMigrator:RanMigration"))
            {
                return;
            }

            this.unitOfWork.BeginTransaction();

            try
            {
                // Left as a query of content keys so the next line can use it inside a Contains
                // subquery instead of loading the keys first.
                var mobileLinkListsQuery = this.unitOfWork.GetRepository<ContentItem>().GetTable().Where(item => item.Class == "MobileLinkList").Select(item => item.ContentKey);
                var pagesFields = this.unitOfWork.GetRepository<ContentItemField>().GetTable().Where(field => mobileLinkListsQuery.Contains(field.ContentKey) && field.FieldName == "Pages").ToList();

                foreach (var field in pagesFields)
                {
                    // The as cast yields null when the JSON does not deserialize to a
                    // List<string>; the check below then logs a warning and skips that field.
                    var pages = field.ObjectValue.ToObjectUsingJson() as System.Collections.Generic.List<string>;
                    if (pages == null)
                    {
                        LogHelper.For(this).Warn("MobileLinkList.Page was not a List<string> as expected, skipping migration.");
                        continue;
                    }
                    foreach (var page in pages)
                    {
                        var linkListItem = this.contentCreatorHelper.InitializeItem<MobileLinkListAction>("Mobile Link List Actions", field.ContentKey, "Standard");
                        linkListItem.Type = page;

                        // Each action reuses the field's PublishOn date; a null PublishOn becomes
                        // default(DateTime).
                        this.contentCreatorHelper.SaveItem(linkListItem, field.PublishOn.GetValueOrDefault());
                    }
                }

                this.unitOfWork.GetRepository<DatabaseScript>().Insert(new DatabaseScript { ScriptName = "MobileLinkListMigrator:RanMigration" });
                this.unitOfWork.Save();
                this.unitOfWork.CommitTransaction();
            }
            catch
            {
                this.unitOfWork.RollbackTransaction();
                throw;
            }
        }
    }
}
