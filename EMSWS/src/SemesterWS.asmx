<%@ WebService Language="c#" Codebehind="SemesterWS.asmx.cs" Class="EMSWS.SemesterWS" %>
