<%@ Application Inherits="Jalnotec.WebFramework.Mvc.MvcApplication" Language="C#" %>
