<%@ Page Language="C#" AutoEventWireup="true" CodeFile="countstockconfig.aspx.cs" Inherits="Inventory_CountStockConfig" %>
<html>
<body>
    <div id="require_var" runat="server"></div>
    <asp:Label ID="lbl_1_1" runat="server" />
    <asp:Label ID="lbl_1_2" runat="server" />
    <asp:Label ID="lbl_2_1" runat="server" />
    <asp:Label ID="lbl_3_1" runat="server" />
    <asp:Label ID="lbl_4_1" runat="server" />
</body>
</html>
