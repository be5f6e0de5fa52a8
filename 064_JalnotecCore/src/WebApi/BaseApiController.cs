/*
 * Base Web API controller that runs a service call through a mapper and turns the outcome into an
 * HTTP result. Execute rejects empty POST bodies and makes sure a cache-id cookie exists. It maps
 * and validates the parameter, merges extra properties into it, calls the service, maps the result
 * and merges the result's properties back. The status code then follows from the HTTP method.
 * Failed results map by sub-code to not-found, 422, forbidden or bad-request results, and an
 * HttpException becomes a JSON message with its own code. Request is read at most once, so use
 * outside a real request yields null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace Jalnotec.Core.WebApi
{
    public abstract class BaseApiController : ApiController
    {
        protected readonly ICookieManager CookieManager;

        /// <summary>
        /// Cached request; together with triedRequest it keeps base.Request from being read more
        /// than once, even when that read failed.
        /// </summary>
        private HttpRequestMessage? request;

        private bool triedRequest = false;

        #region Constructors

        protected BaseApiController(ICookieManager cookieManager)
        {
            this.CookieManager = cookieManager;
        }

        #endregion

        /// <summary>
        /// Hides the base property so that failures become null; every null check in Execute relies
        /// on this.
        /// </summary>
        public new HttpRequestMessage? Request
        {
            get
            {
                if (request != null || triedRequest)
                {
                    return request;
                }
#pragma warning disable RCS1215
                // Trying to get request from base,
                // if exception occurs (if request not set properly) return null
                triedRequest = true;
                try
                {
                    request = base.Request;
                }
                catch (Exception)
                {
                }
#pragma warning restore RCS1215
                return request;
            }
        }

        public virtual IActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(
            TMapper mapper,
            Func<TServiceParameter, TServiceResult> serviceMethod,
            TApiParameter apiParameter)
            where TMapper : IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult>
            where TServiceParameter : ParameterBase
            where TServiceResult : ResultBase
            where TApiResult : BaseModel
        {
            // A POST with no body returns 400 before any cookie or mapping work; without a request
            // this check is skipped.
            if (this.Request?.Method == HttpMethod.Post && apiParameter == null)
            {
                return this.BadRequest();
            }

            // Adds a new random Guid as the cache id only when the cookie is absent.
            if (this.CookieManager.Get(Constants.CacheCookieName) == null)
            {
                this.CookieManager.Add(Constants.CacheCookieName, Guid.NewGuid().ToString());
            }

            // The mapper may return null; then validation and property merging are skipped and
            // null is passed to the service.
            var parameter = mapper.MapParameter(apiParameter, this.Request);

            if (parameter != null && !parameter.IsValid)
            {
                return this.BadRequest(parameter.ValidationMessage);
            }

            // Properties are merged only after validation has passed.
            this.CopyParameterProperties(apiParameter, parameter);

            TApiResult apiResult;

            try
            {
                // Exceptions other than HttpException propagate out of Execute.
                var result = serviceMethod(parameter);
                // Any code other than Success returns an error before the result is mapped.
                if (result.ResultCode != ResultCode.Success)
                {
                    return this.ReturnError(result);
                }

                apiResult = mapper.MapResult(result, this.Request);

                this.CopyResultProperties(apiResult, result);
            }
            catch (HttpException exception)
            {
                return new JsonResult(new { Message = exception.Message })
                {
                    StatusCode = exception.GetHttpCode()
                };
            }

            // Without a request the result is returned with 200, since the method checks below
            // cannot run.
            if (this.Request == null)
                return this.Ok(apiResult);

            // A POST returns 201 with the result and its Uri as location, or a bare 201 when there
            // is no result or its Uri is blank.
            if (this.Request.Method == HttpMethod.Post)
            {
                if (apiResult == null || apiResult.Uri.IsBlank())
                {
                    return this.StatusCode(HttpStatusCode.Created);
                }
                return this.Created(apiResult.Uri, apiResult);
            }
            // A DELETE always returns 204 and drops the mapped result.
            if (this.Request.Method == HttpMethod.Delete)
            {
                return this.StatusCode(HttpStatusCode.NoContent);
            }

            return apiResult == null
                ? (IActionResult)this.Ok()
                : this.Ok(apiResult);
        }

        /// <summary>
        /// The source is the body model's Properties when the API parameter is a BaseModel;
        /// otherwise it is the "properties" query value parsed as a JSON string dictionary, for
        /// example ?properties={"a":"1"}.
        /// </summary>
        protected void CopyParameterProperties<TApiParameter, TServiceParameter>(TApiParameter apiParameter, TServiceParameter parameter)
            where TServiceParameter : ParameterBase
        {
            if (parameter == null)
            {
                return;
            }

            Dictionary<string, string>? properties = null;

            if (apiParameter is BaseModel)
            {
                properties = (apiParameter as BaseModel).Properties;
            }
            else if (this.Request != null && this.Request.GetQueryString("properties") != null)
            {
                var serialized = this.Request.GetQueryString("properties");
                // Malformed JSON throws here, and the exception propagates out of Execute.
                properties = JsonConvert.DeserializeObject<Dictionary<string, string>>(serialized);
            }

            if (properties == null)
            {
                return;
            }

            // The source dictionary is assigned by reference rather than copied, so later changes
            // show in both.
            if (parameter.Properties == null)
            {
                parameter.Properties = properties;
                return;
            }

            if (properties.Count > 0)
            {
                foreach (var property in properties)
                {
                    // Existing keys win: parameter a=1 merged with source a=2 and b=3 gives a=1
                    // and b=3, matched by the parameter dictionary's own comparer.
                    if (!parameter.Properties.ContainsKey(property.Key))
                    {
                        parameter.Properties.Add(property.Key, property.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors CopyParameterProperties for results: the API result keeps its own keys, and it
        /// takes the service dictionary by reference when it has none.
        /// </summary>
        protected void CopyResultProperties<TServiceResult, TApiResult>(TApiResult apiResult, TServiceResult result)
            where TServiceResult : ResultBase
            where TApiResult : BaseModel
        {
            if (apiResult == null)
            {
                return;
            }

            if (result?.Properties == null)
            {
                return;
            }

            if (apiResult.Properties == null)
            {
                apiResult.Properties = result.Properties;
                return;
            }

            if (result.Properties.Count > 0)
            {
                foreach (var property in result.Properties)
                {
                    if (!apiResult.Properties.ContainsKey(property.Key))
                    {
                        apiResult.Properties.Add(property.Key, property.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the failure sub-code to a result: not found with the message, 422 without a
        /// message, the Forbidden helper with the message, and otherwise bad request with the
        /// message.
        /// </summary>
        private IActionResult ReturnError(ResultBase result)
        {
            switch (result.SubCode)
            {
                case SubCode.ResourceNotFound:
                    return this.NotFound(result.Message);
                case SubCode.FieldsFailedValidation:
                    return this.StatusCode(HttpStatusCode.UnprocessableEntity);
                case SubCode.Forbidden:
                    return this.Forbidden(result.Message);
                default:
                    return this.BadRequest(result.Message);
            }
        }
        /// <summary>
        /// Runs Execute synchronously on the calling thread and wraps its result in a completed
        /// task.
        /// </summary>
        public virtual Task<IActionResult> ExecuteAsync<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(
            TMapper mapper,
            Func<TServiceParameter, TServiceResult> serviceMethod,
            TApiParameter apiParameter)
            where TMapper : IWebApiMapper<TApiParameter, TServiceParameter, TServiceResult, TApiResult>
            where TServiceParameter : ParameterBase
            where TServiceResult : ResultBase
            where TApiResult : BaseModel
            => Task.FromResult(this.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter));



        /// <summary>
        /// Reads the flag from PerformanceSettings, resolved again on every call.
        /// </summary>
        protected bool GetFeederApisEnabled()
        {
            return DependencyLocator.Current.GetInstance<PerformanceSettings>().FeederApisEnabled;
        }
    }
}
