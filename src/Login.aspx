<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.Login" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Login</title>
    <link id="commonCss" runat="server" rel="stylesheet" type="text/css" href="Styles/Comuns.css" />
    <link id="skinCss" runat="server" rel="stylesheet" type="text/css" href="Styles/Skin.css" />
</head>
<body>
    <form id="form1" runat="server">
        <p>Usuário<br /><asp:TextBox ID="txtUsuario" runat="server" /></p>
        <p>Senha<br /><asp:TextBox ID="txtSenha" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="btnEntrar" runat="server" Text="Entrar" OnClick="btnEntrar_Click" /></p>
        <p><asp:Label ID="lblMensagem" runat="server" /></p>
    </form>
</body>
</html>
