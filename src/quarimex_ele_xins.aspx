<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_xins.aspx.cs" Inherits="e__quarimex_ele_xins" %>
