<%@ WebService Class="Evrinia.SimpleVC.Stub.SimpleVC4SlnPublishSvc, WSServer" %>
