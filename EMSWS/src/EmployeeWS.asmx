<%@ WebService Language="c#" Codebehind="EmployeeWS.asmx.cs" Class="EMSWS.EmployeeWS" %>
