<%@ Control Language="c#" AutoEventWireup="false" Codebehind="TeachingDiaryControl.ascx.cs" Inherits="EMSWS.TeachingDiaryControl" %>
<p><asp:Label id="Label1" runat="server">Date:</asp:Label> <asp:Label id="lblDate" runat="server" /></p>
<p><asp:Label id="Label2" runat="server">Description:</asp:Label> <asp:Label id="lblDesc" runat="server" /></p>
<p><asp:Label id="Label3" runat="server">Diary:</asp:Label> <asp:Label id="lblBody" runat="server" /></p>
