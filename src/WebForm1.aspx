<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication1.WebForm1" %>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="Search for" />
<asp:TextBox ID="TextBox1" runat="server" />
<asp:Label ID="Label2" runat="server" Text="in" />
<asp:DropDownList ID="DropDownList1" runat="server">
<asp:ListItem>name</asp:ListItem>
<asp:ListItem>phone</asp:ListItem>
</asp:DropDownList>
<asp:Button ID="Button1" runat="server" Text="Search" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" />
</form>
