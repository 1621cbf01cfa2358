<%@ Application Inherits="MvcApp.MvcApplication" Language="C#" %>
