<%@ Page Language="C#" %>
<%@ Register Assembly="Bpm" Namespace="Bpm" TagPrefix="bpm" %>
<!DOCTYPE html>
<html>
<head><title>BpmTree</title></head>
<body>
    <bpm:BpmTree ID="Tree" runat="server" />
</body>
</html>
