/*
 * Base for Web API controllers that handle each action as one service call through Execute. The
 * request model is mapped to a service parameter, the service runs, and its result is mapped back
 * to a model. The HTTP method and result codes then choose the response: 400 for a bodiless POST,
 * error statuses for failed results, 201 for POST, 204 for DELETE and 200 otherwise. Properties
 * dictionaries are merged in both directions, and every overload ends in the same synchronous
 * Execute.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Core.WebApi
{
    using System.Net.Http;

    using Newtonsoft.Json;

    public abstract class BaseApiController : ApiController
    {
        protected readonly ICookieManager CookieManager;

        protected BaseApiController(ICookieManager cookieManager)
        {
            this.CookieManager = cookieManager;
        }

        public virtual IHttpActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(TMapper mapper, Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
            where TMapper : IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult>
            where TServiceParameter : ParameterBase
            where TServiceResult : ResultBase
            where TApiResult : BaseModel
        {
            // This is checked before anything else. When there is no Request, this check is
            // skipped and the method later returns a plain 200.
            if (this.Request != null && this.Request.Method == HttpMethod.Post && apiParameter == null)
            {
                return this.BadRequest();
            }

            // An existing cookie is kept, so its GUID stays the same across requests; only a
            // missing one gets a new random GUID.
            if (this.CookieManager.Get(Constants.CacheCookieName) == null)
            {
                this.CookieManager.Add(Constants.CacheCookieName, Guid.NewGuid().ToString(), null);
            }

            var parameter = mapper.MapParameter(apiParameter, this.Request);
            // Runs after mapping, so request Properties fill gaps in what the mapper set without
            // overwriting it.
            this.CopyParameterProperties(apiParameter, parameter);

            TServiceResult serviceResult;

            try
            {
                // Only HttpException is turned into a response, using its status code and message.
                // Any other exception propagates out of this method.
                serviceResult = serviceMethod.Invoke(parameter);
            }
            catch (HttpException ex)
            {
                return this.ResponseMessage(this.Request.CreateErrorResponse((HttpStatusCode)ex.GetHttpCode(), ex.Message));
            }

            // Any ResultCode above Success counts as a failure and goes to ReturnError before the
            // result is mapped.
            if (serviceResult.ResultCode > ResultCode.Success)
            {
                return this.ReturnError(serviceResult);
            }

            var apiResult = mapper.MapResult(serviceResult, this.Request);
            this.CopyResultProperties(apiResult, serviceResult);

            if (this.Request == null)
            {
                return this.Ok(apiResult);
            }

            if (this.Request.Method == HttpMethod.Post)
            {
                // With no model, or a blank Uri, the reply is a bare 201. Otherwise Uri becomes
                // the Location and the model becomes the body.
                return apiResult == null || apiResult.Uri.IsBlank() ? (IHttpActionResult)this.StatusCode(HttpStatusCode.Created) : this.Created(apiResult.Uri, apiResult);
            }

            if (this.Request.Method == HttpMethod.Delete)
            {
                // For DELETE the mapped model is discarded, even though mapping has already run.
                return this.StatusCode(HttpStatusCode.NoContent);
            }

            return this.Ok(apiResult);
        }

        protected void CopyParameterProperties<TApiParameter, TServiceParameter>(TApiParameter apiParameter, TServiceParameter parameter) where TServiceParameter : ParameterBase
        {
            if (parameter == null)
            {
                return;
            }

            // A BaseModel parameter supplies its own Properties, even when empty, and the query
            // string is not read. Any other parameter uses the 'properties' query value parsed as
            // a JSON object of strings, e.g. properties={"a":"1"}.
            var requestProperties = apiParameter is BaseModel
                ? (apiParameter as BaseModel).Properties
                : this.Request != null && this.Request.GetQueryString("properties") != null
                    ? JsonConvert.DeserializeObject<Dictionary<string, string>>(this.Request.GetQueryString("properties"))
                    : null;

            if (requestProperties == null)
            {
                return;
            }

            if (parameter.Properties == null)
            {
                // The same dictionary instance is assigned, not copied, so later changes show
                // through both objects.
                parameter.Properties = requestProperties;
            }
            else if (requestProperties.Count > 0)
            {
                foreach (var requestProperty in requestProperties)
                {
                    // Keys already present win: parameter {a:1} merged with request {a:2, b:3}
                    // gives {a:1, b:3}.
                    if (!parameter.Properties.ContainsKey(requestProperty.Key))
                    {
                        parameter.Properties.Add(requestProperty.Key, requestProperty.Value);
                    }
                }
            }
        }

        protected void CopyResultProperties<TServiceResult, TApiResult>(TApiResult apiResult, TServiceResult result) where TServiceResult : ResultBase where TApiResult : BaseModel
        {
            if (apiResult == null || result?.Properties == null)
            {
                return;
            }

            // BaseModel's constructor creates an empty dictionary, so this branch runs only if
            // Properties was later set to null. Otherwise service keys are added without replacing
            // the ones the mapper set.
            if (apiResult.Properties == null)
            {
                apiResult.Properties = result.Properties;
            }
            else if (result.Properties.Count > 0)
            {
                foreach (var serviceProperty in result.Properties)
                {
                    if (!apiResult.Properties.ContainsKey(serviceProperty.Key))
                    {
                        apiResult.Properties.Add(serviceProperty.Key, serviceProperty.Value);
                    }
                }
            }
        }

        private IHttpActionResult ReturnError(ResultBase result)
        {
            // NotFound gives a 404 with the message as its body, PasswordExpired a bare 422, and
            // Forbidden a bare 403. Every other subcode gives a 400 with the message.
            switch (result.SubCode)
            {
                case SubCode.NotFound:
                    return this.NotFound(result.Message);
                case SubCode.PasswordExpired:
                    return this.StatusCode((HttpStatusCode)422);
                case SubCode.Forbidden:
                    return this.StatusCode(HttpStatusCode.Forbidden);
                default:
                    return this.BadRequest(result.Message);
            }
        }

        /// <summary>
        /// The feeder endpoints answer only when the performance setting turns them on.
        /// </summary>
        protected bool GetFeederApisEnabled()
        {
            // Locates PerformanceSettings on each call, with no website override, so the value
            // comes from a fresh lookup every time.
            return Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.Core.SystemSetting.Groups.SystemSettings.PerformanceSettings>().FeederApisEnabled;
        }

        /// <summary>
        /// The synchronous form the controllers call (022's account ship-tos), as ExecuteAsync's below.
        /// </summary>
        public virtual IHttpActionResult Execute<TApiParameter, TServiceParameter, TServiceResult, TApiResult>(IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult> mapper, Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
            where TServiceParameter : ParameterBase
            where TServiceResult : ResultBase
            where TApiResult : BaseModel
        {
            // Explicit type arguments send this call to the five-parameter overload. TApiResult
            // appears there only in a constraint and cannot be inferred, so an inferred call would
            // resolve back to this method.
            return this.Execute<IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult>, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);
        }

        #region Asynchronous operations

        public virtual async Task<IHttpActionResult> ExecuteAsync<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(TMapper mapper, Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
            where TMapper : IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult>
            where TServiceParameter : ParameterBase
            where TServiceResult : ResultBase
            where TApiResult : BaseModel
        {
            // Execute runs to completion on the calling thread before the finished task is
            // returned, so nothing here runs asynchronously.
            return await Task.FromResult(this.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter));
        }


        /// <summary>
        /// The form the controllers call: the mapper's own interface fixes the parameter, result and
        /// model types, so the compiler infers them from it.
        /// </summary>
        public virtual Task<IHttpActionResult> ExecuteAsync<TApiParameter, TServiceParameter, TServiceResult, TApiResult>(IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult> mapper, Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
            where TServiceParameter : ParameterBase
            where TServiceResult : ResultBase
            where TApiResult : BaseModel
        {
            // Type arguments are spelled out for the same reason as in the interface-typed
            // synchronous Execute.
            return this.ExecuteAsync<IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult>, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);
        }

        #endregion
    }
}
