<%@ Page Language="C#" Src="changeptn.aspx.cs" Inherits="ChangePTN" %>
<%@ Register TagPrefix="uc" TagName="ChangePTNUC" Src="ChangePTNUC.ascx" %>
<%@ Register TagPrefix="uc" TagName="PageMenuMUC" Src="PageMenuMUC.ascx" %>
<!DOCTYPE html>
<html>
<head>
<title>Change PTN</title>
<%= strCSS %>
</head>
<body>
<%= LoadLoginDivs("~/LoginDivs.htm", "LoginDivs") %>
<form id="form1" runat="server">
<uc:PageMenuMUC ID="PMUC" runat="server" />
<div id="divInfoMessage" runat="server"><asp:Label ID="lblInfoMsg" runat="server" /></div>
<div id="divChangePTN" runat="server"><uc:ChangePTNUC ID="ChangePTNUC" runat="server" /></div>
<asp:ValidationSummary ID="chgptnValidationSummary" runat="server" />
<div id="divPwdSubmit" runat="server">
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
<asp:Button ID="btnClear" runat="server" Text="Clear" OnClick="btnClear_Click" CausesValidation="false" />
</div>
<div id="divMsg" runat="server" style="display:none"><asp:Label ID="lblLogonMsg" runat="server" /></div>
</form>
</body>
</html>
