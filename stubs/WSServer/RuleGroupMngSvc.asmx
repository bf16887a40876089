<%@ WebService Class="Evrinia.SimpleVC.Stub.RuleGroupMngSvc, WSServer" %>
