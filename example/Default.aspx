<%@ Page Language="C#" %>
<%@ Register Assembly="GistSnippetCtrl" Namespace="Com.Pelrerio.Gist.SnippetCtrl" TagPrefix="gist" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GistSnippetCtrl example</title>
</head>
<body>
    <form id="form1" runat="server">
        <gist:GistSnippetCtrl ID="snip" runat="server" EnableModiSnippet="TRUE" />
    </form>
</body>
</html>
