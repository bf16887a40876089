namespace Evrinia.SimpleVC.WSAdapter.ConfigAndWhereRemRef {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class KeyTextOfBoolean {
        
        private KeyValuePairOfBooleanString keyValuePairField;
        
        private bool keyField;
        
        private string textField;

        /// <remarks/>
        public KeyValuePairOfBooleanString KeyValuePair {
            get {
                return this.keyValuePairField;
            }
            set {
                this.keyValuePairField = value;
            }
        }
        
        /// <remarks/>
        public bool Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
