<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetCategory.aspx.cs" Inherits="CatalogManager.SetCategory" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>カテゴリの設定</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:LinkButton ID="LinkButtonSearchCatalog" runat="server" PostBackUrl="~/Default.aspx">カタログ検索</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonAddCatalog" runat="server" PostBackUrl="~/AddCatalog.aspx">カタログ追加</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonMoveStorage" runat="server" PostBackUrl="~/MoveStorage.aspx">保管場所の移動</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetStorage" runat="server" PostBackUrl="~/SetStorage.aspx">保管場所の設定</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetCategory" runat="server" PostBackUrl="~/SetCategory.aspx">カテゴリの設定</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetMaybeMaker" runat="server" PostBackUrl="~/SetMaybeMaker.aspx">メーカー候補の設定</asp:LinkButton>
    </div>
    <asp:Label ID="Label1" runat="server" Text="カテゴリ" />
    <asp:TextBox ID="TextBoxCategory" runat="server" />
    <asp:Button ID="ButtonInsert" runat="server" Text="追加" OnClick="ButtonInsert_Click" />
    <asp:Button ID="ButtonDelete" runat="server" Text="削除" OnClick="ButtonDelete_Click" />
    <asp:GridView ID="GridViewCategory" runat="server" DataSourceID="sdsCategory" AutoGenerateColumns="False" AllowPaging="True">
        <Columns>
            <asp:BoundField DataField="Category" HeaderText="カテゴリ" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="sdsCategory" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT [Category] FROM [TableCategory]" />
    <asp:SqlDataSource ID="sdsStats" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    </form>
</body>
</html>
