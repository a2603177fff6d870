<%@ WebService Language="c#" Codebehind="BuildingWS.asmx.cs" Class="EMSWS.BuildingWS" %>
