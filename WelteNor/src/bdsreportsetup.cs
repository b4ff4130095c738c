using System;

[System.Serializable]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD", IsNullable=false)]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class volume {
    string unitField;
    long minField;
    bool minFieldSpecified;
    long maxField;
    bool maxFieldSpecified;
    long stepField;
    bool stepFieldSpecified;
    long defaultField;
    bool defaultFieldSpecified;
    long valueField;
    [System.Xml.Serialization.XmlAttribute()]
    public string unit {
        get {
            return this.unitField;
        }
        set {
            this.unitField = value;
        }
    }
    [System.Xml.Serialization.XmlAttribute()]
    public long min {
        get {
            return this.minField;
        }
        set {
            this.minField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool minSpecified {
        get {
            return this.minFieldSpecified;
        }
        set {
            this.minFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlAttribute()]
    public long max {
        get {
            return this.maxField;
        }
        set {
            this.maxField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool maxSpecified {
        get {
            return this.maxFieldSpecified;
        }
        set {
            this.maxFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlAttribute()]
    public long step {
        get {
            return this.stepField;
        }
        set {
            this.stepField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool stepSpecified {
        get {
            return this.stepFieldSpecified;
        }
        set {
            this.stepFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlAttribute()]
    public long @default {
        get {
            return this.defaultField;
        }
        set {
            this.defaultField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool defaultSpecified {
        get {
            return this.defaultFieldSpecified;
        }
        set {
            this.defaultFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlTextAttribute()]
    public long Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.Serializable]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
public class t_plateparameters {
    string typenameField;
    long wellcountField;
    t_plateparametersWelldepth welldepthField;
    t_plateparametersWelloutline welloutlineField;
    t_plateparametersWelldiameter welldiameterField;
    t_plateparametersWellbottom wellbottomField;
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typename {
        get {
            return this.typenameField;
        }
        set {
            this.typenameField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long wellcount {
        get {
            return this.wellcountField;
        }
        set {
            this.wellcountField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public t_plateparametersWelldepth welldepth {
        get {
            return this.welldepthField;
        }
        set {
            this.welldepthField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public t_plateparametersWelloutline welloutline {
        get {
            return this.welloutlineField;
        }
        set {
            this.welloutlineField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public t_plateparametersWelldiameter welldiameter {
        get {
            return this.welldiameterField;
        }
        set {
            this.welldiameterField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public t_plateparametersWellbottom wellbottom {
        get {
            return this.wellbottomField;
        }
        set {
            this.wellbottomField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class t_plateparametersWelldepth {
    string unitField;
    long valueField;
    [System.Xml.Serialization.XmlAttribute()]
    public string unit {
        get {
            return this.unitField;
        }
        set {
            this.unitField = value;
        }
    }
    [System.Xml.Serialization.XmlTextAttribute()]
    public long Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class t_plateparametersWelloutline {
    string valueField;
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.Serializable]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
public class t_plateparametersWelldiameter {
    string unitField;
    long valueField;
    [System.Xml.Serialization.XmlAttribute()]
    public string unit {
        get {
            return this.unitField;
        }
        set {
            this.unitField = value;
        }
    }
    [System.Xml.Serialization.XmlTextAttribute()]
    public long Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.Serializable]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class t_plateparametersWellbottom {
    string valueField;
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class t_pump_strokes {
    string idField;
    ulong strokesField;
    bool strokesFieldSpecified;
    [System.Xml.Serialization.XmlAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    [System.Xml.Serialization.XmlAttribute()]
    public ulong strokes {
        get {
            return this.strokesField;
        }
        set {
            this.strokesField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool strokesSpecified {
        get {
            return this.strokesFieldSpecified;
        }
        set {
            this.strokesFieldSpecified = value;
        }
    }
}

[System.Serializable]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
public class t_system_stats {
    ulong up_time_sField;
    ulong bulb_ontime_sField;
    t_pump_strokes[] pumpsField;
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong up_time_s {
        get {
            return this.up_time_sField;
        }
        set {
            this.up_time_sField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong bulb_ontime_s {
        get {
            return this.bulb_ontime_sField;
        }
        set {
            this.bulb_ontime_sField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("pumps", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public t_pump_strokes[] pumps {
        get {
            return this.pumpsField;
        }
        set {
            this.pumpsField = value;
        }
    }
}
