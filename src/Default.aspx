<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="MsgModel._Default" %>
<html>
<head><meta charset="utf-8" /></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="Button1" runat="server" Text="写入测试数据" OnClick="Button1_Click" />
    </form>
</body>
</html>
