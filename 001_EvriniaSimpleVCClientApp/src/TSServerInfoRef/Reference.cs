namespace Evrinia.SimpleVC.ClientApp.TSServerInfoRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetSimpleVC4WSCompletedEventHandler(object sender, GetSimpleVC4WSCompletedEventArgs e);
}
