<%@ WebService Class="Evrinia.SimpleVC.Stub.ConfigAndWhereRemSvc, WSServer" %>
