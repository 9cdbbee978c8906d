<%@ Control Language="C#" AutoEventWireup="false" Inherits="ASPX.common.backgroundtaskmonitor_ascx" %>
