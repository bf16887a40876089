<%@ WebService Class="Evrinia.SimpleVC.Stub.DataPacketSvc, WSServer" %>
