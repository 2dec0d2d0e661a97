<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddCatalog.aspx.cs" Inherits="CatalogManager.AddCatalog" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>カタログ追加</title>
</head>
<body>
    <form id="form1" runat="server">
    <cc1:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
    <div>
        <asp:LinkButton ID="LinkButtonSearchCatalog" runat="server" PostBackUrl="~/Default.aspx">カタログ検索</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonAddCatalog" runat="server" PostBackUrl="~/AddCatalog.aspx">カタログ追加</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonMoveStorage" runat="server" PostBackUrl="~/MoveStorage.aspx">保管場所の移動</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetStorage" runat="server" PostBackUrl="~/SetStorage.aspx">保管場所の設定</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetCategory" runat="server" PostBackUrl="~/SetCategory.aspx">カテゴリの設定</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetMaybeMaker" runat="server" PostBackUrl="~/SetMaybeMaker.aspx">メーカー候補の設定</asp:LinkButton>
    </div>
    <table>
        <tr><td><asp:Label ID="Label2" runat="server" Text="カタログ名" /></td><td><asp:TextBox ID="TextBoxCatalogName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label3" runat="server" Text="メーカー" /></td><td><asp:TextBox ID="TextBoxMaker" runat="server" />
    <cc1:AutoCompleteExtender ID="TextBoxMaker_AutoCompleteExtender" runat="server" TargetControlID="TextBoxMaker"
        ServicePath="AutoComplete.asmx" ServiceMethod="GetCompletionList" MinimumPrefixLength="1" CompletionSetCount="10" />
        </td></tr>
        <tr><td><asp:Label ID="Label6" runat="server" Text="カテゴリ" /></td><td>
            <asp:CheckBoxList ID="CheckBoxListCategory" runat="server" DataSourceID="sdsCategory" DataTextField="Category" DataValueField="Category" RepeatDirection="Horizontal" /></td></tr>
        <tr><td><asp:Label ID="Label4" runat="server" Text="キーワード" /></td><td><asp:TextBox ID="TextBoxKeyword" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label5" runat="server" Text="保管場所" /></td><td>
            <asp:DropDownList ID="DropDownListStorage" runat="server" DataSourceID="sdsStorage" DataTextField="Storage" DataValueField="Storage" OnDataBound="DropDownListStorage_DataBound" />
            <asp:CheckBox ID="CheckBoxProtect" runat="server" Text="保護" /></td></tr>
        <tr><td><asp:Label ID="Label7" runat="server" Text="備考" /></td><td><asp:TextBox ID="TextBoxNote" runat="server" /></td></tr>
    </table>
    <asp:Button ID="ButtonAdd" runat="server" Text="追加" OnClick="ButtonAdd_Click" />
    <p><asp:Label ID="LabelAddedCatalogNo" runat="server" /></p>
    <asp:SqlDataSource ID="sdsStorage" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT [Storage] FROM [TableStorage]" />
    <asp:SqlDataSource ID="sdsCatalog" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    <asp:SqlDataSource ID="sdsCategory" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT [Category] FROM [TableCategory]" />
    <asp:SqlDataSource ID="sdsStats" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    </form>
</body>
</html>
