<%@ WebService Language="c#" Codebehind="TimetableWS.asmx.cs" Class="EMSWS.TimetableWS" %>
