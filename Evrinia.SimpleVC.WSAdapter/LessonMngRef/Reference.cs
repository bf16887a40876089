namespace Evrinia.SimpleVC.WSAdapter.LessonMngRef {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="LessonMngSvcSoap", Namespace="http://tempuri.org/")]
    public partial class LessonMngSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public LessonMngSvc() {
            this.Url = "http://localhost/SimpleVCWS/LessonMngSvc.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddGradeLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfEnVCGradeLessonEx AddGradeLesson(EnVCGradeLessonEx value) {
            object[] results = this.Invoke("AddGradeLesson", new object[] {
                        value});
            return ((KeyTextOfEnVCGradeLessonEx)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ModifyGradeLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean ModifyGradeLesson(EnVCGradeLesson value) {
            object[] results = this.Invoke("ModifyGradeLesson", new object[] {
                        value});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteGradeLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean DeleteGradeLesson(EnVCGradeLesson value) {
            object[] results = this.Invoke("DeleteGradeLesson", new object[] {
                        value});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfEnVCLesson AddLesson(EnVCLesson value) {
            object[] results = this.Invoke("AddLesson", new object[] {
                        value});
            return ((KeyTextOfEnVCLesson)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ModifyLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean ModifyLesson(EnVCLesson value) {
            object[] results = this.Invoke("ModifyLesson", new object[] {
                        value});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean DeleteLesson(EnVCLesson value) {
            object[] results = this.Invoke("DeleteLesson", new object[] {
                        value});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGradeFixedLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean SetGradeFixedLesson(EnVCGrade grade, EnVCGradeFixedLsnAct[] values) {
            object[] results = this.Invoke("SetGradeFixedLesson", new object[] {
                        grade,
                        values});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ModifyLessonActStateAndTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean ModifyLessonActStateAndTime(long solutionId, EnVCLessonAct[] values) {
            object[] results = this.Invoke("ModifyLessonActStateAndTime", new object[] {
                        solutionId,
                        values});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ModifyLessonActStateAndTime_GZip", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean ModifyLessonActStateAndTime_GZip(long solutionId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buff) {
            object[] results = this.Invoke("ModifyLessonActStateAndTime_GZip", new object[] {
                        solutionId,
                        buff});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AppointLessonTeacher", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean AppointLessonTeacher(long solutionId, EnVCLesson[] valueList) {
            object[] results = this.Invoke("AppointLessonTeacher", new object[] {
                        solutionId,
                        valueList});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AppointLessonClassroom", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean AppointLessonClassroom(long solutionId, EnVCLesson[] valueList) {
            object[] results = this.Invoke("AppointLessonClassroom", new object[] {
                        solutionId,
                        valueList});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSquadHeadTch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfBoolean SetSquadHeadTch(long solutionId, VcEntityRelation[] values) {
            object[] results = this.Invoke("SetSquadHeadTch", new object[] {
                        solutionId,
                        values});
            return ((KeyTextOfBoolean)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGradeLesson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfListOfEnVCGradeLesson SetGradeLesson(long solutionId, EnVCGradeLesson[] values, bool isImport) {
            object[] results = this.Invoke("SetGradeLesson", new object[] {
                        solutionId,
                        values,
                        isImport});
            return ((KeyTextOfListOfEnVCGradeLesson)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSpecialLsn", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyTextOfListOfEnVCLesson SetSpecialLsn(long solutionId, EnVCLesson[] values, bool isImport, bool isOverrideLike) {
            object[] results = this.Invoke("SetSpecialLsn", new object[] {
                        solutionId,
                        values,
                        isImport,
                        isOverrideLike});
            return ((KeyTextOfListOfEnVCLesson)(results[0]));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyTextOfEnVCGradeLessonEx {
        public KeyValuePairOfEnVCGradeLessonExString KeyValuePair { get; set; }
        public EnVCGradeLessonEx Key { get; set; }
        public string Text { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyValuePairOfEnVCGradeLessonExString {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnVCGradeLessonEx : EnVCGradeLesson {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnVCGradeLessonEx))]
    public partial class EnVCGradeLesson {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        public long GradeId { get; set; }
        public long CourseId { get; set; }
        public int LessonActCount { get; set; }
        public int DblLessonActCount { get; set; }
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyTextOfEnVCLesson {
        public KeyValuePairOfEnVCLessonString KeyValuePair { get; set; }
        public EnVCLesson Key { get; set; }
        public string Text { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyValuePairOfEnVCLessonString {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnVCLesson {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        public LessonCombinedKind CombinedKind { get; set; }
        public int LessonActCount { get; set; }
        public int DblLessonActCount { get; set; }
        public long Course1Id { get; set; }
        public long Squad1Id { get; set; }
        public long Squad2Id { get; set; }
        public long Squad3Id { get; set; }
        public long Squad4Id { get; set; }
        public long Squad5Id { get; set; }
        public long Squad6Id { get; set; }
        public long Teacher1Id { get; set; }
        public long Teacher2Id { get; set; }
        public long Teacher3Id { get; set; }
        public long Teacher4Id { get; set; }
        public long Teacher5Id { get; set; }
        public long Teacher6Id { get; set; }
        public long Classroom1Id { get; set; }
        public long Classroom2Id { get; set; }
        public long Classroom3Id { get; set; }
        public long Classroom4Id { get; set; }
        public long Classroom5Id { get; set; }
        public long Classroom6Id { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum LessonCombinedKind {
        Standard,
        Assemblage,
        Selective,
        Delamination,
        HalfWeek,
        Self,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnVCGrade {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        public string Name { get; set; }
        public string Sequence { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnVCGradeFixedLsnAct {
        public long AutoId { get; set; }
        public long GradeLessonId { get; set; }
        public bool IsDblLessonAct { get; set; }
        public int TimeValue { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnVCLessonAct {
        public long AutoId { get; set; }
        public long LessonId { get; set; }
        public int TimeValue { get; set; }
        public bool IsFixed { get; set; }
        public bool IsLocked { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VcEntityRelation {
        public long SourceId { get; set; }
        public long TargetId { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyTextOfListOfEnVCGradeLesson {
        public KeyValuePairOfListOfEnVCGradeLessonString KeyValuePair { get; set; }
        public EnVCGradeLesson[] Key { get; set; }
        public string Text { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyValuePairOfListOfEnVCGradeLessonString {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyTextOfListOfEnVCLesson {
        public KeyValuePairOfListOfEnVCLessonString KeyValuePair { get; set; }
        public EnVCLesson[] Key { get; set; }
        public string Text { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1009")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyValuePairOfListOfEnVCLessonString {
    }
}
