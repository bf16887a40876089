namespace Evrinia.SimpleVC.WSAdapter.SimpleVC4SlnPublishRef {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SimpleVC4SlnPublishSvcSoap", Namespace="http://tempuri.org/")]
    public partial class SimpleVC4SlnPublishSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public SimpleVC4SlnPublishSvc() {
            this.Url = "http://localhost/SimpleVCWS/SimpleVC4SlnPublishSvc.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetService_View", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnService GetService_View(long solutionId) {
            object[] results = this.Invoke("GetService_View", new object[] {
                        solutionId});
            return ((EnService)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSolutionDataStream_Publish", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyValueOfVcWebPublishResultKindArrayOfByte GetSolutionDataStream_Publish(long solutionId, string publishKey, string tempKey, bool isRefreshBuf) {
            object[] results = this.Invoke("GetSolutionDataStream_Publish", new object[] {
                        solutionId,
                        publishKey,
                        tempKey,
                        isRefreshBuf});
            return ((KeyValueOfVcWebPublishResultKindArrayOfByte)(results[0]));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnService {
        public bool IsEnabled { get; set; }
        public string Url { get; set; }
        public string ErrorInfo { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyValueOfVcWebPublishResultKindArrayOfByte {
        public VcWebPublishResultKind Key { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Value { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum VcWebPublishResultKind {
        Invalid,
        IsEnabled,
        NetworkIsDisable,
        ServerIsBusy,
        SolutionIdIsDisable,
        SolutionIsInternal,
        PublishKeyIsDisable,
        TempKeyIsDisable,
    }
}
