<%@ WebService Language="c#" Codebehind="UserWS.asmx.cs" Class="EMSWS.UserWS" %>
