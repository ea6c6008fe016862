<%@ Page Language="C#" Inherits="IBatisNetDemo._Default" %>
<html>
<body>
    <form id="form1" runat="server">
        Name: <asp:TextBox ID="txtname" runat="server" />
        Password: <asp:TextBox ID="txtpassword" runat="server" />
        <asp:Button ID="btnInsert" runat="server" Text="Insert" OnClick="btnInsert_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
        <asp:Button ID="btnSelect" runat="server" Text="Select all" OnClick="btnSelect_Click" />
        <asp:Button ID="btnSelectByPassword" runat="server" Text="Select by password" OnClick="btnSelectByPassword_Click" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
        <asp:Button ID="btnDeleteByPassword" runat="server" Text="Delete by password" OnClick="btnDeleteByPassword_Click" />
        <asp:Button ID="btnPrcInsert" runat="server" Text="Insert (procedure)" OnClick="btnPrcInsert_Click" />
        <asp:Button ID="btnPrcInsertBack" runat="server" Text="Insert sampleuser (procedure)" OnClick="btnPrcInsertBack_Click" />
        <asp:Button ID="btnPrcSelect" runat="server" Text="Select by name (procedure)" OnClick="btnPrcSelect_Click" />
        <asp:GridView ID="gvPersonData" runat="server" />
    </form>
</body>
</html>
