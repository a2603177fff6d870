<%@ WebService Language="c#" Codebehind="ClassWS.asmx.cs" Class="EMSWS.ClassWS" %>
