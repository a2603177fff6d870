<%@ WebService Language="c#" Codebehind="GradeWS.asmx.cs" Class="EMSWS.GradeWS" %>
