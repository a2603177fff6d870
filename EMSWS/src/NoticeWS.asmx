<%@ WebService Language="c#" Codebehind="NoticeWS.asmx.cs" Class="EMSWS.NoticeWS" %>
