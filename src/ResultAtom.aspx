<%@ Page Language="C#" Inherits="PaymentGateway_ResultAtom" %>
<form id="frmResultIndusInd" runat="server">
    <div id="divTransactionStatus" runat="server"></div>
    <asp:Button ID="btn_close" runat="server" Text="Close" />
</form>
