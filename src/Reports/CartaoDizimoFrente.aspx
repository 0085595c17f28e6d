<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.Reports.CartaoDizimoFrente" %>
<%@ Register Assembly="Telerik.ReportViewer.Html5.WebForms" Namespace="Telerik.ReportViewer.Html5.WebForms" TagPrefix="telerik" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>CartaoDizimoFrente</title>
    <link id="commonCss" runat="server" rel="stylesheet" type="text/css" href="../Styles/Comuns.css" />
    <link id="skinCss" runat="server" rel="stylesheet" type="text/css" href="../Styles/Skin.css" />
</head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
