<%@ Page Inherits="MvcApp._Default" Language="C#" %>
