<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="SettingsDns.aspx.cs" Inherits="Watch_Configuration_SettingsDns" Title="WebWatchBot Online - DNS Settings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        DNS Settings</h2>
        <table class="wireFrame" width="503" align="center">
            <tr>
                <td style="height: 45px" align="left">
                    <table class="wireFrame">
                        <tr>
                            <td>
                                <h4>
                                DNS Query (Required)</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=left>Lookup - IP Address or hostname to lookup in the DNS server<br />
                                <asp:TextBox ID="WatchURL" runat="server" Width="470px"></asp:TextBox><br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="WatchURL"
                                        Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">IP Address or hostname is required</asp:RequiredFieldValidator></td>
                         </tr>
                         <tr>
                               <td align=left>
                               Type - A record type tells the DNS server to perform a particular type of lookup.  
                                Unless you are familiar with DNS you should choose "A"&nbsp;<br />
                                   <asp:DropDownList ID="DnsType" runat="server" Width="470px">
                                       <asp:ListItem Selected="True">A - Host Address</asp:ListItem>
                                       <asp:ListItem>NS - authoritative server</asp:ListItem>
                                       <asp:ListItem>MD - mail destination</asp:ListItem>
                                       <asp:ListItem>MF - mail forwarder</asp:ListItem>
                                       <asp:ListItem>CNAME - canonical name</asp:ListItem>
                                       <asp:ListItem>SOA - start of authority zone</asp:ListItem>
                                       <asp:ListItem>MB - mailbox domain name</asp:ListItem>
                                       <asp:ListItem>MG - mail group member</asp:ListItem>
                                       <asp:ListItem>MR - mail rename name</asp:ListItem>
                                       <asp:ListItem>NULL - null resource record</asp:ListItem>
                                       <asp:ListItem>WKS - well known service</asp:ListItem>
                                       <asp:ListItem>PTR - domain name pointer</asp:ListItem>
                                       <asp:ListItem>HINFO - host information</asp:ListItem>
                                       <asp:ListItem>MINFO - mailbox information</asp:ListItem>
                                       <asp:ListItem>MX - mail routing information</asp:ListItem>
                                       <asp:ListItem>TXT - text strings</asp:ListItem>
                                       <asp:ListItem>RP - responsible person</asp:ListItem>
                                       <asp:ListItem>AFSDB - AFS cell database</asp:ListItem>
                                       <asp:ListItem>X25 - X_25 calling address</asp:ListItem>
                                       <asp:ListItem>ISDN - ISDN calling address</asp:ListItem>
                                       <asp:ListItem>RT - router</asp:ListItem>
                                       <asp:ListItem>NSAP - NSAP address</asp:ListItem>
                                       <asp:ListItem>NSAP_PTR - reverse NSAP lookup (deprecated)</asp:ListItem>
                                       <asp:ListItem>SIG - security signature</asp:ListItem>
                                       <asp:ListItem>KEY - security key</asp:ListItem>
                                       <asp:ListItem>PX - X.400 mail mapping</asp:ListItem>
                                       <asp:ListItem>GPOS - geographical position (withdrawn)</asp:ListItem>
                                       <asp:ListItem>AAAA - IP6 Address</asp:ListItem>
                                       <asp:ListItem>LOC - Location Information</asp:ListItem>
                                       <asp:ListItem>NXT - Next Valid Name in Zone</asp:ListItem>
                                       <asp:ListItem>EID - Endpoint identifier</asp:ListItem>
                                       <asp:ListItem>NIMLOC - Nimrod locater</asp:ListItem>
                                       <asp:ListItem>SRV - Server selection</asp:ListItem>
                                       <asp:ListItem>ATMA - ATM Address</asp:ListItem>
                                       <asp:ListItem>NAPTR - Naming Authority PoinTeR</asp:ListItem>
                                       <asp:ListItem>UINFO - user (finger) information</asp:ListItem>
                                       <asp:ListItem>UID - user ID</asp:ListItem>
                                       <asp:ListItem>GID - group ID</asp:ListItem>
                                       <asp:ListItem>UNSPEC - Unspecified format (binary data)</asp:ListItem>
                                       <asp:ListItem>IXFR - incremental zone transfer</asp:ListItem>
                                       <asp:ListItem>AXFR - transfer zone of authority</asp:ListItem>
                                       <asp:ListItem>MAILB - transfer mailbox records</asp:ListItem>
                                       <asp:ListItem>MAILA - transfer mail agent records</asp:ListItem>
                                       <asp:ListItem>ANY - wildcard match</asp:ListItem>
                                   </asp:DropDownList></td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
    <td align=left>
                    <table class="wireFrame">
                        <tr>
                            <td>
                                <h4>
                                Optional Settings</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=left>DNS Server - Enter the IP address or hostname of the DNS server to query<br />
                                <asp:TextBox ID="DnsServer" runat="server" Width="470px"></asp:TextBox></td>
                         </tr>
                         <tr>
                               <td align=left>
                               Search Result - Enter text to search for in the DNS query result.  A DNS server will 

      return one or more IP addresses (or none).  Example search text could be a single IP 

      address.
                               <br />
                                <asp:TextBox ID="SearchResult" runat="server" Width="470px" Rows="3" TextMode="MultiLine"></asp:TextBox> 
                                </td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="False" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
</asp:Content>
