<%@ WebService Language="c#" Codebehind="FeeWS.asmx.cs" Class="EMSWS.FeeWS" %>
