/*
 * Provides the base for chain-of-responsibility handlers: each handler has an Order, runs Execute
 * on a unit of work, a parameter and a result, and holds a NextHandler to pass on to. NullHandler
 * ends the chain by returning the result unchanged, and it is the default next handler. Protected
 * helpers set result codes and messages, page an IQueryable, serialize objects into result
 * properties and report whether the content mode is Preview or Staging.
 */
namespace Jalnotec.Core.Services.Handlers
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Attributes;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Content;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

    using Newtonsoft.Json.Serialization;

    public abstract class HandlerBase<TIn, TOut> : HandlerBase, IHandler<TIn, TOut>
    {
        public abstract int Order { get; }

        public IHandler<TIn, TOut> NextHandler { get; set; } = new NullHandler<TIn, TOut>();

        [ChainOfResponsibility]
        public abstract TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result);

        /// <summary>
        /// The as cast yields null for a handler of a different generic type, and that null
        /// replaces the NullHandler default.
        /// </summary>
        public void RegisterNext(IHandler handler)
        {
            this.NextHandler = handler as IHandler<TIn, TOut>;
        }

        protected virtual T CreateServiceResult<T>(T result, ResultCode resultCode, SubCode subCode, string message = null)
            where T : ResultBase
        {
            result.ResultCode = resultCode;
            result.SubCode = subCode;
            // A message is added only if no existing message matches it ignoring case, so repeated
            // calls do not duplicate the text.
            if (message != null && result.Messages.All(m => !m.Message.EqualsIgnoreCase(message)))
            {
                result.Messages.Add(new ResultMessage { Message = message });
            }

            return result;
        }

        protected virtual T CreateErrorServiceResult<T>(T result, SubCode subCode, string message = null)
            where T : ResultBase
        {
            return this.CreateServiceResult(result, ResultCode.Error, subCode, message);
        }

        protected virtual IQueryable<T> ApplyPaging<T>(IUnitOfWork unitOfWork, PagingParameterBase parameter, PagingResultBase result, IQueryable<T> query)
        {
            var defaultPageSize = SettingsGroupProvider.Current.Get<StorefrontApiSettings>().DefaultPageSize;
            // Example: a PageSize of null or 0 with a default of 20 gives 20; a Page of null, 0 or
            // a negative number becomes 1.
            var pageSize = parameter.PageSize != null && parameter.PageSize.Value > 0 ? parameter.PageSize.Value : defaultPageSize;
            var page = parameter.Page ?? 0;
            page = page <= 0 ? 1 : page;
            var count = query.Count();

            result.PageSize = pageSize;
            result.DefaultPageSize = defaultPageSize;
            result.Page = page;
            // The integer division rounds up: 45 items at 20 per page gives (44 / 20) + 1 = 3, and
            // 0 items gives (-1 / 20) + 1 = 1.
            result.TotalPages = ((count - 1) / pageSize) + 1;
            result.TotalCount = count;

            // Page 3 at size 20 skips 40 rows; a page past the end is not clamped and returns no
            // rows.
            return query.Skip((page - 1) * pageSize).Take(pageSize);
        }

        protected void AddObjectToResultProperties(ResultBase result, string key, object data)
        {
            var jsonSerializerSettings = new Newtonsoft.Json.JsonSerializerSettings()
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            // Stores the object as compact camel-cased JSON text under the given key.
            result.Properties.Add(key, Newtonsoft.Json.JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.None, jsonSerializerSettings));
        }

        protected void CopyMessages(ResultBase fromResult, ResultBase toResult)
        {
            // Only the Message text is compared and copied, case-sensitively; Name is left at its
            // empty default.
            foreach (var message in fromResult.Messages.Where(message => toResult.Messages.All(m => m.Message != message.Message)))
            {
                toResult.Messages.Add(new ResultMessage { Message = message.Message });
            }
        }

        protected virtual bool IsReviewer()
        {
            var contentModeProvider = DependencyLocator.Current.GetInstance<IContentModeProvider>();
            return contentModeProvider.CurrentContentMode == ContentMode.Preview || contentModeProvider.CurrentContentMode == ContentMode.Staging;
        }
    }

    public class NullHandler<TIn, TOut> : IHandler<TIn, TOut>
    {
        public TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result)
        {
            return result;
        }

        public int Order => 99999;

        public void RegisterNext(IHandler handler)
        {
        }
    }
}
