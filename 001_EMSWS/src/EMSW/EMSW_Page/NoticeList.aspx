<%@ Page Language="c#" AutoEventWireup="false" Codebehind="../EMSW_Notice/NoticeList.aspx.cs" Inherits="EMSW.EMSW_Notice.NoticeList" %>
<html>
<head><title>Notices</title></head>
<body>
</body>
</html>
