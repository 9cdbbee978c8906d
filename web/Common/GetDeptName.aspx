<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.GetDeptName" %>
