<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Query.ExcelFormat" %>
