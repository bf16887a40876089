<%@ WebService Class="Evrinia.SimpleVC.Stub.LessonMngSvc, WSServer" %>
