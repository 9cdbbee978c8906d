<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Query.QueryExpressBehind" %>
