<%@ Control Language="c#" AutoEventWireup="false" Inherits="ASPX.common.expression.expressioneditor_ascx" %>
