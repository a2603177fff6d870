<%@ Application Codebehind="Global.asax.cs" Inherits="EMSWS.Global" %>
