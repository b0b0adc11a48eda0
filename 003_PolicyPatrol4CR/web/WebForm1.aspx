<%@ Page Language="C#" AutoEventWireup="false" Inherits="QuariTo.PolicyPatrol.Email.Web.ChallengeResponse.WebForm1" %>
<html>
<head><title>Release your message</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="lblMessageDetails" runat="server">Your message is held until you confirm that you sent it.</asp:Label>
<asp:Table id="tableMessageDetails" runat="server">
<asp:TableRow><asp:TableCell>From:</asp:TableCell><asp:TableCell /></asp:TableRow>
<asp:TableRow><asp:TableCell>To:</asp:TableCell><asp:TableCell /></asp:TableRow>
<asp:TableRow><asp:TableCell>Subject:</asp:TableCell><asp:TableCell /></asp:TableRow>
<asp:TableRow><asp:TableCell>Date:</asp:TableCell><asp:TableCell /></asp:TableRow>
</asp:Table>
<p><img src="JpegImage.aspx" alt="Number" /><br />
<asp:LinkButton id="linkReload" runat="server">Show the picture again</asp:LinkButton></p>
<p>Type the number in the picture: <asp:TextBox id="txtCaptcha" runat="server" />
<asp:Button id="btnContinue" runat="server" Text="Continue" /></p>
<asp:Label id="lblIncorrectCaptcha" runat="server" Visible="false" ForeColor="Red">That is not the number in the picture. Try again.</asp:Label>
</form>
</body>
</html>
