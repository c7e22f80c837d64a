<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WebWatchBot.master" CodeBehind="Members.aspx.cs" Inherits="MemberPages_Members" Title="WebWatchBot Online - User Management" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    Welcome Member!
</asp:Content>
