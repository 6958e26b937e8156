<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="quarimex_ele_xelim.aspx.cs" Inherits="e__quarimex_ele_xelim" %>
