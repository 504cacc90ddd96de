namespace SmsCLibrary.SmsCSoap {

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Web.Services.WebServiceBindingAttribute(Name="InformationSoap", Namespace="http://www.smscreator.de/gateway")]
public class Information : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    public Information() {
        this.Url = global::SmsCLibrary.Properties.Settings.Default.SmsCLibrary_SmsCSoap_Information;
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.smscreator.de/gateway/QueryAccountBalance", RequestNamespace="http://www.smscreator.de/gateway", ResponseNamespace="http://www.smscreator.de/gateway", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public SOAPResponseOfDecimal QueryAccountBalance(string User, string Password) {
        object[] results = this.Invoke("QueryAccountBalance", new object[] {
                    User,
                    Password});
        return ((SOAPResponseOfDecimal)(results[0]));
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.smscreator.de/gateway")]
public class SOAPResponseOfDecimal {
    
    private LoginStatus statusCodeField;
    
    private decimal valueField;
    
    public LoginStatus StatusCode {
        get {
            return this.statusCodeField;
        }
        set {
            this.statusCodeField = value;
        }
    }
    
    public decimal Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
}
