<%@ Page Language="c#" AutoEventWireup="false" Codebehind="TeachingDiary.aspx.cs" Inherits="EMSW.TeachingDiary" %>
<%@ Register TagPrefix="uc" TagName="TeachingDiaryControl" Src="~/TeachingDiaryControl.ascx" %>
<html>
<head><title>Teaching diary</title></head>
<body>
<uc:TeachingDiaryControl id="TeachingDiaryControl1" runat="server" />
</body>
</html>
