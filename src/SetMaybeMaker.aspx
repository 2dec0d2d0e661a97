<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetMaybeMaker.aspx.cs" Inherits="CatalogManager.SetMaybeMaker" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>メーカー候補の設定</title>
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
    <asp:Label ID="Label1" runat="server" Text="メーカー" />
    <asp:TextBox ID="TextBoxMaker" runat="server" Text="%" />
    <cc1:AutoCompleteExtender ID="TextBoxMaker_AutoCompleteExtender" runat="server" TargetControlID="TextBoxMaker"
        ServicePath="AutoComplete.asmx" ServiceMethod="GetCompletionList" MinimumPrefixLength="1" CompletionSetCount="10" />
    <asp:Label ID="Label2" runat="server" Text="メーカー候補" />
    <asp:TextBox ID="TextBoxMaybeMaker" runat="server" Text="%" />
    <cc1:AutoCompleteExtender ID="TextBoxMaybeMaker_AutoCompleteExtender" runat="server" TargetControlID="TextBoxMaybeMaker"
        ServicePath="AutoComplete.asmx" ServiceMethod="GetCompletionList" MinimumPrefixLength="1" CompletionSetCount="10" />
    <asp:Button ID="ButtonSearch" runat="server" Text="検索" OnClick="ButtonSearch_Click" />
    <asp:Button ID="ButtonClear" runat="server" Text="クリア" OnClick="ButtonClear_Click" />
    <asp:Button ID="ButtonInsert" runat="server" Text="追加" OnClick="ButtonInsert_Click" />
    <asp:Button ID="ButtonDelete" runat="server" Text="削除" OnClick="ButtonDelete_Click" />
    <p><asp:Label ID="Label3" runat="server" Text="% はすべてに一致します。削除は検索条件に一致するものをすべて削除します。" /></p>
    <asp:GridView ID="GridViewMaybeMaker" runat="server" DataSourceID="sdsMaybeMaker" AutoGenerateColumns="False" AllowPaging="True">
        <Columns>
            <asp:BoundField DataField="Maker" HeaderText="メーカー" />
            <asp:BoundField DataField="MaybeMaker" HeaderText="メーカー候補" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="sdsMaybeMaker" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT * FROM [TableMaybeMaker]" />
    <asp:SqlDataSource ID="sdsStats" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    </form>
</body>
</html>
