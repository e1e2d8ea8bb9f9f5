<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="combinedDepth.aspx.cs" Inherits="CombinedDepth" %>
<!DOCTYPE html>
<html>
<head>
    <title>Combined Depth</title>
    <%= strCSS %>
    <% if (IsMobileRequest || IsTabletRequest) { %><meta name="viewport" content="width=device-width, initial-scale=1" /><% } %>
</head>
<body>
    <div class="depth"><h3><%: strActualScripDesc %></h3><%: strActualScripDtls %></div>
    <div id="divBest5Underlying" runat="server" class="depth"><h3><%: strUnderlyingScripDesc %></h3><%: strUnderlyingScripDtls %></div>
    <div id="divBest5Underlying2" runat="server" class="depth"><h3><%: strUnderlyingScripDesc1 %></h3><%: strUnderlyingScripDtls1 %></div>
</body>
</html>
