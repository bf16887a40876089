<%@ WebService Class="Evrinia.SimpleVC.Stub.SolutionMngSvc, WSServer" %>
