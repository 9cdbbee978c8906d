<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.ReConnect" %>
