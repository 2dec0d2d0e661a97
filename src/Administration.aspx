<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Administration.aspx.cs" Inherits="CatalogManager.Administration" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>管理</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <div>
        <asp:LinkButton ID="LinkButtonSearchCatalog" runat="server" PostBackUrl="~/Default.aspx">カタログ検索</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonAddCatalog" runat="server" PostBackUrl="~/AddCatalog.aspx">カタログ追加</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonMoveStorage" runat="server" PostBackUrl="~/MoveStorage.aspx">保管場所の移動</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetStorage" runat="server" PostBackUrl="~/SetStorage.aspx">保管場所の設定</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetCategory" runat="server" PostBackUrl="~/SetCategory.aspx">カテゴリの設定</asp:LinkButton> |
        <asp:LinkButton ID="LinkButtonSetMaybeMaker" runat="server" PostBackUrl="~/SetMaybeMaker.aspx">メーカー候補の設定</asp:LinkButton>
    </div>
    <table>
        <tr><td>カタログ</td>
            <td><asp:Button ID="ButtonCatalogExport" runat="server" Text="エクスポート" OnClick="ButtonCatalogExport_Click" /></td>
            <td><asp:FileUpload ID="FileUploadCatalog" runat="server" />
                <asp:Button ID="ButtonCatalogImport" runat="server" Text="インポート" OnClick="ButtonCatalogImport_Click" /></td>
            <td><asp:Button ID="ButtonCatalogClear" runat="server" Text="クリア" OnClick="ButtonCatalogClear_Click" />
                <asp:SqlDataSource ID="sdsCatalog" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" /></td></tr>
        <tr><td>保管場所</td>
            <td><asp:Button ID="ButtonStorageExport" runat="server" Text="エクスポート" OnClick="ButtonStorageExport_Click" /></td>
            <td><asp:FileUpload ID="FileUploadStorage" runat="server" />
                <asp:Button ID="ButtonStorageImport" runat="server" Text="インポート" OnClick="ButtonStorageImport_Click" /></td>
            <td><asp:Button ID="ButtonStorageClear" runat="server" Text="クリア" OnClick="ButtonStorageClear_Click" />
                <asp:SqlDataSource ID="sdsStorage" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" /></td></tr>
        <tr><td>カテゴリ</td>
            <td><asp:Button ID="ButtonCategoryExport" runat="server" Text="エクスポート" OnClick="ButtonCategoryExport_Click" /></td>
            <td><asp:FileUpload ID="FileUploadCategory" runat="server" />
                <asp:Button ID="ButtonCategoryImport" runat="server" Text="インポート" OnClick="ButtonCategoryImport_Click" /></td>
            <td><asp:Button ID="ButtonCategoryClear" runat="server" Text="クリア" OnClick="ButtonCategoryClear_Click" />
                <asp:SqlDataSource ID="sdsCategory" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" /></td></tr>
        <tr><td>メーカー候補</td>
            <td><asp:Button ID="ButtonMaybeMakerExport" runat="server" Text="エクスポート" OnClick="ButtonMaybeMakerExport_Click" /></td>
            <td><asp:FileUpload ID="FileUploadMaybeMaker" runat="server" />
                <asp:Button ID="ButtonMaybeMakerImport" runat="server" Text="インポート" OnClick="ButtonMaybeMakerImport_Click" /></td>
            <td><asp:Button ID="ButtonMaybeMakerClear" runat="server" Text="クリア" OnClick="ButtonMaybeMakerClear_Click" />
                <asp:SqlDataSource ID="sdsMaybeMaker" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" /></td></tr>
        <tr><td>統計</td>
            <td><asp:Button ID="ButtonStatsExport" runat="server" Text="エクスポート" OnClick="ButtonStatsExport_Click" /></td>
            <td><asp:FileUpload ID="FileUploadStats" runat="server" />
                <asp:Button ID="ButtonStatsImport" runat="server" Text="インポート" OnClick="ButtonStatsImport_Click" /></td>
            <td><asp:Button ID="ButtonStatsClear" runat="server" Text="クリア" OnClick="ButtonStatsClear_Click" />
                <asp:SqlDataSource ID="sdsStats" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString %>" ProviderName="<%$ ConnectionStrings:ConnectionString.ProviderName %>" /></td></tr>
    </table>
    <p><asp:Label ID="LabelInfo" runat="server" /></p>
    </form>
</body>
</html>
