<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MoveStorage.aspx.cs" Inherits="CatalogManager.MoveStorage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>保管場所の移動</title>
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
    <asp:Label ID="Label1" runat="server" Text="移動元" />
    <asp:DropDownList ID="DropDownListSourceStorage" runat="server" DataSourceID="sdsStorage" DataTextField="Storage" DataValueField="Storage" />
    <asp:Label ID="Label2" runat="server" Text="移動先" />
    <asp:DropDownList ID="DropDownListDestStorage" runat="server" DataSourceID="sdsStorage" DataTextField="Storage" DataValueField="Storage" />
    <asp:Button ID="ButtonMove" runat="server" Text="移動" OnClick="ButtonMove_Click" />
    <asp:SqlDataSource ID="sdsStorage" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT [Storage] FROM [TableStorage]" />
    <asp:SqlDataSource ID="sdsCatalog" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    <asp:SqlDataSource ID="sdsStats" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    <p><asp:Label ID="Label3" runat="server" Text="移動元の保管場所にあるカタログをすべて移動先へ移します。" /></p>
    </form>
</body>
</html>
