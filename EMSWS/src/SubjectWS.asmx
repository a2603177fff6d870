<%@ WebService Language="c#" Codebehind="SubjectWS.cs" Class="EMSWS.SubjectWS" %>
