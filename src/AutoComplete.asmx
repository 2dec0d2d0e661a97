<%@ WebService Language="C#" CodeBehind="AutoComplete.asmx.cs" Class="CatalogManager.AutoComplete" %>
