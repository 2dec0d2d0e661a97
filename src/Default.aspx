<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="CatalogManager._Default" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>カタログ検索</title>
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
    <asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
        <asp:View ID="View1" runat="server">
            <asp:Label ID="Label3" runat="server" Text="カタログ名・メーカー・キーワード" />
            <asp:TextBox ID="TextBoxCatalogNameMakerKeyword" runat="server" />
            <cc1:AutoCompleteExtender ID="TextBoxCatalogNameMakerKeyword_AutoCompleteExtender" runat="server" TargetControlID="TextBoxCatalogNameMakerKeyword"
                ServicePath="AutoComplete.asmx" ServiceMethod="GetCompletionList" MinimumPrefixLength="1" CompletionSetCount="10" />
            <asp:Button ID="ButtonSimpleSearch" runat="server" Text="検索" OnClick="ButtonSimpleSearch_Click" />
            <asp:Button ID="ButtonSimpleClear" runat="server" Text="クリア" OnClick="ButtonSimpleClear_Click" />
            <asp:Button ID="ButtonChangeDetailSearch" runat="server" Text="詳細検索へ" OnClick="ButtonChangeDetailSearch_Click" />
        </asp:View>
        <asp:View ID="View2" runat="server">
            <table>
                <tr><td><asp:Label ID="Label2" runat="server" Text="カタログNo." /></td><td><asp:TextBox ID="TextBoxCatalogNo" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label8" runat="server" Text="カタログ名" /></td><td><asp:TextBox ID="TextBoxCatalogName" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label9" runat="server" Text="メーカー" /></td><td><asp:TextBox ID="TextBoxMaker" runat="server" />
                    <cc1:AutoCompleteExtender ID="TextBoxMaker_AutoCompleteExtender" runat="server" TargetControlID="TextBoxMaker"
                        ServicePath="AutoComplete.asmx" ServiceMethod="GetCompletionList" MinimumPrefixLength="1" CompletionSetCount="10" />
                    <asp:Label ID="Label12" runat="server" Text="または" />
                    <asp:DropDownList ID="DropDownListMaker" runat="server" DataSourceID="sdsMaker" DataTextField="Maker" DataValueField="Maker" AppendDataBoundItems="True">
                        <asp:ListItem Value="" />
                    </asp:DropDownList></td></tr>
                <tr><td><asp:Label ID="Label10" runat="server" Text="キーワード" /></td><td><asp:TextBox ID="TextBoxKeyword" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label6" runat="server" Text="保管場所" /></td><td>
                    <asp:DropDownList ID="DropDownListStorage" runat="server" DataSourceID="sdsStorage" DataTextField="Storage" DataValueField="Storage" AppendDataBoundItems="True">
                        <asp:ListItem Value="" />
                    </asp:DropDownList></td></tr>
                <tr><td><asp:Label ID="Label11" runat="server" Text="保護" /></td><td>
                    <asp:DropDownList ID="DropDownListProtect" runat="server">
                        <asp:ListItem Value="" Text="すべて" />
                        <asp:ListItem Value="1" Text="保護あり" />
                        <asp:ListItem Value="0" Text="保護なし" />
                    </asp:DropDownList></td></tr>
                <tr><td><asp:Label ID="Label13" runat="server" Text="備考" /></td><td><asp:TextBox ID="TextBoxNote" runat="server" /></td></tr>
            </table>
            <asp:Button ID="ButtonDetailSearch" runat="server" Text="検索" OnClick="ButtonDetailSearch_Click" />
            <asp:Button ID="ButtonDetailClear" runat="server" Text="クリア" OnClick="ButtonDetailClear_Click" />
            <asp:Button ID="ButtonChangeSimpleSearch" runat="server" Text="簡易検索へ" OnClick="ButtonChangeSimpleSearch_Click" />
        </asp:View>
    </asp:MultiView>
    <asp:SqlDataSource ID="sdsStorage" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT [Storage] FROM [TableStorage]" />
    <asp:SqlDataSource ID="sdsMaker" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT DISTINCT [Maker] FROM [TableCatalog] ORDER BY [Maker]" />
    <asp:SqlDataSource ID="sdsCatalog" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>"
        SelectCommand="SELECT [CatalogNo], [CatalogName], [Maker], [Keyword], [Storage], [UpdatedTime], [CreatedTime], [Protect], [Note] FROM [TableCatalog] ORDER BY [Maker], [CatalogName]"
        UpdateCommand="UPDATE [TableCatalog] SET [CatalogName] = @CatalogName, [Maker] = @Maker, [Keyword] = @Keyword, [Storage] = @Storage, [Protect] = @Protect, [Note] = @Note WHERE [CatalogNo] = @CatalogNo"
        DeleteCommand="DELETE FROM [TableCatalog] WHERE [CatalogNo] = @CatalogNo" />
    <asp:SqlDataSource ID="sdsStats" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    <asp:SqlDataSource ID="sdsMaybeMaker" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" />
    <p><asp:LinkButton ID="LinkButtonMaybeMaker" runat="server" OnClick="LinkButtonMaybeMaker_Click" /></p>
    <asp:GridView ID="GridViewCatalog" runat="server" DataSourceID="sdsCatalog" DataKeyNames="CatalogNo" AutoGenerateColumns="False" AllowPaging="True" AllowSorting="True"
        OnRowUpdated="GridViewCatalog_RowUpdated" OnRowDeleting="GridViewCatalog_RowDeleting" OnRowDeleted="GridViewCatalog_RowDeleted"
        OnPageIndexChanged="GridViewCatalog_PageIndexChanged" OnSorted="GridViewCatalog_Sorted">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="ButtonEdit" runat="server" CommandName="Edit" Text="編集" OnClick="ButtonEdit_Click" />
                    <asp:Button ID="ButtonDelete" runat="server" CommandName="Delete" Text="削除" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:Button ID="ButtonUpdate" runat="server" CommandName="Update" Text="更新" />
                    <asp:Button ID="ButtonCancel" runat="server" CommandName="Cancel" Text="キャンセル" OnClick="ButtonCancel_Click" />
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:HyperLinkField DataNavigateUrlFields="CatalogNo" DataTextField="CatalogNo" HeaderText="No." SortExpression="CatalogNo" />
            <asp:BoundField DataField="CatalogName" HeaderText="カタログ名" SortExpression="CatalogName" />
            <asp:BoundField DataField="Maker" HeaderText="メーカー" SortExpression="Maker" />
            <asp:BoundField DataField="Keyword" HeaderText="キーワード" SortExpression="Keyword" />
            <asp:BoundField DataField="Storage" HeaderText="保管場所" SortExpression="Storage" />
            <asp:CheckBoxField DataField="Protect" HeaderText="保護" SortExpression="Protect" />
            <asp:BoundField DataField="Note" HeaderText="備考" SortExpression="Note" />
            <asp:BoundField DataField="UpdatedTime" HeaderText="更新日時" SortExpression="UpdatedTime" ReadOnly="True" />
            <asp:BoundField DataField="CreatedTime" HeaderText="作成日時" SortExpression="CreatedTime" ReadOnly="True" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="LabelCatalogFileBasePath" runat="server" />
    </form>
</body>
</html>
