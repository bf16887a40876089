<%@ WebService Class="Evrinia.SimpleVC.Stub.BaseDataMngSvc, WSServer" %>
