<%@ Control Language="C#" Inherits="ChangePTNUC" %>
User ID <asp:TextBox ID="txtUserID" runat="server" /><br />
Old PTN <asp:TextBox ID="txtOldPTN" runat="server" TextMode="Password" onfocus="vkBox=this" /><br />
New PTN <asp:TextBox ID="txtNewPTN" runat="server" TextMode="Password" onfocus="vkBox=this" /><br />
Confirm PTN <asp:TextBox ID="txtConfirmPTN" runat="server" TextMode="Password" onfocus="vkBox=this" /><br />
<asp:PlaceHolder ID="phCaptcha" runat="server" Visible="false">
Type <asp:Label ID="lblCaptcha" runat="server" /> <asp:TextBox ID="txtCaptcha" runat="server" />
<asp:CustomValidator runat="server" ControlToValidate="txtCaptcha" ValidateEmptyText="true" Display="None" ErrorMessage="The captcha is not correct." OnServerValidate="cvCaptcha_ServerValidate" /><br />
</asp:PlaceHolder>
<asp:RequiredFieldValidator runat="server" ControlToValidate="txtUserID" Display="None" ErrorMessage="Enter the user ID." />
<asp:RequiredFieldValidator runat="server" ControlToValidate="txtOldPTN" Display="None" ErrorMessage="Enter the old PTN." />
<asp:RequiredFieldValidator runat="server" ControlToValidate="txtNewPTN" Display="None" ErrorMessage="Enter the new PTN." />
<asp:RequiredFieldValidator runat="server" ControlToValidate="txtConfirmPTN" Display="None" ErrorMessage="Confirm the new PTN." />
<asp:CompareValidator runat="server" ControlToValidate="txtConfirmPTN" ControlToCompare="txtNewPTN" Display="None" ErrorMessage="The new PTN and its confirmation differ." />
<div id="divVK" runat="server" visible="false">
<span id="spnVKCaption" runat="server" visible="false">Click the keys to type your PTN.</span><br />
<script type="text/javascript">
var vkBox;
for (var i = 0; i < 10; i++)
    document.write('<input type="button" value="' + i + '" onclick="if (vkBox) vkBox.value = (vkBox.value + this.value).slice(0, vkBox.maxLength)" />');
</script>
</div>
