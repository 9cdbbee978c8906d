<%@ Control Language="c#" AutoEventWireup="false" Inherits="ASPX.common.field.fieldselect2_ascx" %>
