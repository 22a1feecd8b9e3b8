<%@ Control Language="C#" Inherits="PageMenuMUC" %>
<asp:BulletedList ID="blPageMenu" runat="server" DisplayMode="HyperLink" />
