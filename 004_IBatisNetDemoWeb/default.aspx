<%@ Page Language="C#" Inherits="IBatisNetDemo.Web._Default" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="Textbox1" runat="server" Text="Button 1" OnClick="Textbox1_Click" />
        <asp:Button ID="Textbox2" runat="server" Text="Button 2" OnClick="Textbox2_Click" />
        <asp:Button ID="Textbox3" runat="server" Text="Button 3" OnClick="Textbox3_Click" />
    </form>
</body>
</html>
