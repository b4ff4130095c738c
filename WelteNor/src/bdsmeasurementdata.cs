using System;

[System.Serializable]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD", IsNullable=false)]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class bdsmeasurementdata {
    bdsmeasurementdataDriverinfo driverinfoField;
    bdsmeasurementdataBdsinstrumentconfig bdsinstrumentconfigField;
    string dateField;
    bdsmeasurementdataBdsplatedata bdsplatedataField;
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bdsmeasurementdataDriverinfo driverinfo {
        get {
            return this.driverinfoField;
        }
        set {
            this.driverinfoField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bdsmeasurementdataBdsinstrumentconfig bdsinstrumentconfig {
        get {
            return this.bdsinstrumentconfigField;
        }
        set {
            this.bdsinstrumentconfigField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bdsmeasurementdataBdsplatedata bdsplatedata {
        get {
            return this.bdsplatedataField;
        }
        set {
            this.bdsplatedataField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class bdsmeasurementdataDriverinfo {
    string drvnameField;
    string drvversionField;
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string drvname {
        get {
            return this.drvnameField;
        }
        set {
            this.drvnameField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string drvversion {
        get {
            return this.drvversionField;
        }
        set {
            this.drvversionField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class bdsmeasurementdataBdsinstrumentconfig {
    string serialnumberField;
    string fwversionField;
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string serialnumber {
        get {
            return this.serialnumberField;
        }
        set {
            this.serialnumberField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string fwversion {
        get {
            return this.fwversionField;
        }
        set {
            this.fwversionField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class bdsmeasurementdataBdsplatedata {
    bdsmeasurementdataBdsplatedataWelltable welltableField;
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bdsmeasurementdataBdsplatedataWelltable welltable {
        get {
            return this.welltableField;
        }
        set {
            this.welltableField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class bdsmeasurementdataBdsplatedataWelltable {
    well_data[] wellField;
    [System.Xml.Serialization.XmlElementAttribute("well", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public well_data[] well {
        get {
            return this.wellField;
        }
        set {
            this.wellField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class well_data {
    measurement_value[] measvalueField;
    string positionField;
    [System.Xml.Serialization.XmlElementAttribute("measvalue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public measurement_value[] measvalue {
        get {
            return this.measvalueField;
        }
        set {
            this.measvalueField = value;
        }
    }
    [System.Xml.Serialization.XmlAttribute()]
    public string position {
        get {
            return this.positionField;
        }
        set {
            this.positionField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class measurement_value {
    measurement_valueFilter filterField;
    measurement_valueOd_value od_valueField;
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public measurement_valueFilter filter {
        get {
            return this.filterField;
        }
        set {
            this.filterField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public measurement_valueOd_value od_value {
        get {
            return this.od_valueField;
        }
        set {
            this.od_valueField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class measurement_valueFilter {
    long wavelengthField;
    [System.Xml.Serialization.XmlAttribute()]
    public long wavelength {
        get {
            return this.wavelengthField;
        }
        set {
            this.wavelengthField = value;
        }
    }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http:://www.selrelix-ds.com/2009/XSD/QUAVABEXElisaXSD")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class measurement_valueOd_value {
    string calcinfoField;
    double valueField;
    [System.Xml.Serialization.XmlAttribute()]
    public string calcinfo {
        get {
            return this.calcinfoField;
        }
        set {
            this.calcinfoField = value;
        }
    }
    [System.Xml.Serialization.XmlTextAttribute()]
    public double Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
