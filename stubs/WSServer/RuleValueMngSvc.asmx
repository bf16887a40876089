<%@ WebService Class="Evrinia.SimpleVC.Stub.RuleValueMngSvc, WSServer" %>
