<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Feedback.ConfigExchangeFormBehind" %>
