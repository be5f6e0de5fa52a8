namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Http;

    using Jalnotec.Admin.FormBuilder;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for the model's entity set Forms: the admin's forms as the form repository keeps
    /// them (written for the set the admin model names and the serializer serves whole, and no controller
    /// served).
    /// </summary>
    [ODataRoutePrefix("forms")]
    public class FormsController : ODataController
    {
        protected readonly IFormRepository FormRepository;

        public FormsController(IFormRepository formRepository)
        {
            this.FormRepository = formRepository;
        }

        [EnableQuery]
        public virtual IHttpActionResult Get()
        {
            this.Authorize();
            return this.Ok(this.FormRepository.GetList().AsQueryable());
        }

        [EnableQuery]
        public virtual IHttpActionResult Get([FromODataUri] Guid key)
        {
            this.Authorize();
            return this.Ok(SingleResult.Create(this.FormRepository.GetList().Where(o => o.Id == key).AsQueryable()));
        }

        protected virtual void Authorize()
        {
            if (AdminContext.Current.UserProfile == null)
            {
                throw new HttpException(401, "User was not authenticated.");
            }
        }
    }
}
