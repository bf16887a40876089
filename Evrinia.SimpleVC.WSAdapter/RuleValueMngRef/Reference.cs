namespace Evrinia.SimpleVC.WSAdapter.RuleValueMngRef {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="RuleValueMngSvcSoap", Namespace="http://tempuri.org/")]
    public partial class RuleValueMngSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public RuleValueMngSvc() {
            this.Url = "http://localhost/SimpleVCWS/RuleValueMngSvc.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetEntityRule_GZip", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean SetEntityRule_GZip(long solutionId, string entityKey, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buff) {
            object[] results = this.Invoke("SetEntityRule_GZip", new object[] {
                        solutionId,
                        entityKey,
                        buff});
            return ((KeyTextOfBoolean)(results[0]));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyTextOfBoolean {
        public KeyValuePairOfBooleanString KeyValuePair { get; set; }
        public bool Key { get; set; }
        public string Text { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyValuePairOfBooleanString {
    }
}
