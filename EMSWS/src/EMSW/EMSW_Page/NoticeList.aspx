<%@ Page Language="c#" AutoEventWireup="false" Codebehind="../EMSW_Notice/NoticeList.aspx.cs" Inherits="EMSW.EMSW_Notice.NoticeList" %>
<html>
<head><title>Notices</title></head>
<body>
<asp:ObjectDataSource id="NoticeSource" runat="server" TypeName="EMSWS.NoticeDB" SelectMethod="GetActivateNoticeList" />
<asp:Repeater id="NoticeRepeater" runat="server" DataSourceID="NoticeSource">
<ItemTemplate><asp:PlaceHolder runat="server" Visible='<%# Container.DataItem != null %>'>
<h2><%# Server.HtmlEncode(Eval("no_title").ToString()) %></h2>
<p><%# Server.HtmlEncode(Eval("no_desc").ToString()) %></p>
<p><%# Eval("no_staDate", "{0:d}") %> - <%# Eval("no_endDate", "{0:d}") %></p>
</asp:PlaceHolder></ItemTemplate>
</asp:Repeater>
</body>
</html>
