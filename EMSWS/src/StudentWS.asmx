<%@ WebService Language="c#" Codebehind="StudentWS.asmx.cs" Class="EMSWS.StudentWS" %>
