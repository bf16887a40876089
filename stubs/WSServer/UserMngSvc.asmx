<%@ WebService Class="Evrinia.SimpleVC.Stub.UserMngSvc, WSServer" %>
