<%@ Application Inherits="TestWeb.MvcApplication" Language="C#" %>
