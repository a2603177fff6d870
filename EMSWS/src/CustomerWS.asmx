<%@ WebService Language="c#" Codebehind="CustomerWS.asmx.cs" Class="EMSWS.CustomerWS" %>
