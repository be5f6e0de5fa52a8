/*
 * Maps one object to another with AutoMapper's static Mapper, then post-processes the result in a
 * fixed order. Translation runs next, keyed by the source's Id and its entity type. That type is
 * the runtime type for entities and is looked up from the DTO class name for DTOs. Last, when
 * PopulateHtmlContent is on, the source has a ContentManagerId property and the destination has an
 * HtmlContent property, reflection copies that manager's HTML into the destination.
 */
namespace Jalnotec.Plugins.Utilities
{
    using System;
    using System.Reflection;
    using AutoMapper;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;

    public class ObjectToObjectMapper : IObjectToObjectMapper, IDependency
    {
        public ObjectToObjectMapper(
            IUnitOfWorkFactory unitOfWorkFactory,
            IHtmlContentProvider htmlContentProvider,
            IEntityTranslationService entityTranslationService)
        {
            this.EntityTranslationService = entityTranslationService;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.HtmlContentProvider = htmlContentProvider;
        }

        /// <summary>
        /// Setting this to false skips the per-object content lookup that WrapHtmlForEditing
        /// otherwise performs after every map.
        /// </summary>
        public bool PopulateHtmlContent { get; set; } = true;

        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IEntityTranslationService EntityTranslationService;
        protected readonly IHtmlContentProvider HtmlContentProvider;

        public TTo Map<TFrom, TTo>(TFrom source) where TFrom : class
        {
            var destination = this.MapObject<TFrom, TTo>(source);

            this.TranslateEntity(source, destination);

            this.WrapHtmlForEditing(source, destination);

            return destination;
        }

        public TTo Map<TFrom, TTo>(TFrom source, TTo destination) where TFrom : class
        {
            // The object AutoMapper returns, not necessarily the passed destination, is the one
            // translated, wrapped and returned.
            var toObject = this.MapObject(source, destination);

            this.TranslateEntity(source, toObject);

            this.WrapHtmlForEditing(source, toObject);

            return toObject;
        }

        private TTo MapObject<TFrom, TTo>(TFrom source) where TFrom : class
        {
            return Mapper.Map<TFrom, TTo>(source);
        }

        private TTo MapObject<TFrom, TTo>(TFrom source, TTo destination) where TFrom : class
        {
            return Mapper.Map<TFrom, TTo>(source, destination);
        }

        private void TranslateEntity(object source, object destination)
        {
            // Type patterns do not match null, so a null source, or one that is neither EntityBase
            // nor BaseEntityDto, gets no translation.
            switch (source)
            {
                case EntityBase sourceEntityBase:
                    this.EntityTranslationService.Translate(destination, sourceEntityBase.Id, sourceEntityBase.GetType());
                    break;

                case BaseEntityDto sourceEntityDto:
                    this.EntityTranslationService.Translate(destination, sourceEntityDto.Id, this.GetEntityTypeForBaseEntityDto(sourceEntityDto));
                    break;
            }
        }

        private Type GetEntityTypeForBaseEntityDto(object source)
        {
            var sourceType = source.GetType().Name;
            // Drops the last three characters of the runtime class name, so ProductDto looks up
            // Product; a name shorter than three characters makes Remove throw.
            var sourceTypeName = sourceType.Remove(sourceType.Length - 3);

            return this.UnitOfWork.DataProvider.GetTypeForClassName(sourceTypeName);
        }

        private void WrapHtmlForEditing(object source, object destination)
        {
            if (!this.PopulateHtmlContent)
            {
                return;
            }

            // Both checks use the exact property name on the runtime types, and a null source or
            // destination counts as lacking the property.
            var sourceHasContentManagerIdProperty = source?.GetType().GetProperty("ContentManagerId") != null;
            var destinationHasHtmlContentProperty = destination?.GetType().GetProperty("HtmlContent") != null;

            if (!sourceHasContentManagerIdProperty || !destinationHasHtmlContentProperty)
            {
                return;
            }

            var htmlContent = this.GetHtmlContent(source);

            // Null only comes back when the property is missing, so a null or unknown id still
            // writes what the provider returns, which is the empty string with
            // HtmlContentProvider.
            if (htmlContent != null)
            {
                this.SetHtmlContent(destination, htmlContent);
            }
        }

        private string GetHtmlContent(object source)
        {
            var sourceContentManagerIdProperty = source.GetType().GetProperty("ContentManagerId");

            if (sourceContentManagerIdProperty != null)
            {
                // The as Guid? cast gives null when the value is null or not a Guid, and the
                // provider then treats the source as having no id.
                var contentManagerId = sourceContentManagerIdProperty.GetValue(source) as Guid?;

                return this.HtmlContentProvider.GetHtmlContent(contentManagerId);
            }

            return null;
        }

        private void SetHtmlContent(object destination, string htmlContent)
        {
            destination.GetType().GetProperty("HtmlContent")?.SetValue(destination, htmlContent);
        }
    }
}
