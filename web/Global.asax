<%@ Application Inherits="Salary.Web.Global" Language="C#" %>
