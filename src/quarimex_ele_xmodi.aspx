<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_xmodi.aspx.cs" Inherits="e__quarimex_ele_xmodi" %>
