<%@ WebService Class="Node.Core2.NetworkNode2" %>
