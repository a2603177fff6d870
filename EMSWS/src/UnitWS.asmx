<%@ WebService Language="c#" Codebehind="UnitWS.asmx.cs" Class="EMSWS.UnitWS" %>
