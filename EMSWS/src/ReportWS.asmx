<%@ WebService Language="c#" Codebehind="ReportWS.asmx.cs" Class="EMSWS.ReportWS" %>
