namespace WebKartApi.WinKartService {

/// <summary>
/// Client of the WinKart web service (010's WinKartService.asmx), in the form "Add Web Reference" gives it:
/// the proxy class and the enums its data classes use.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="WinKartServiceSoap", Namespace="http://tempuri.org/")]
public partial class WinKartService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public WinKartService() {
        this.Url = "http://127.0.0.1:8090/WinKartService.asmx";
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public enum SortDirection {
    
    /// <remarks/>
    Asc,
    
    /// <remarks/>
    Desc,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.FlagsAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public enum Operation {
    
    /// <remarks/>
    None = 1,
    
    /// <remarks/>
    Vacation = 2,
    
    /// <remarks/>
    Mission = 4,
    
    /// <remarks/>
    Delay = 8,
    
    /// <remarks/>
    Rush = 16,
    
    /// <remarks/>
    Absent = 32,
    
    /// <remarks/>
    Exit = 64,
    
    /// <remarks/>
    Permmited = 128,
    
    /// <remarks/>
    NonPermmited = 256,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.FlagsAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public enum ExtraWorking {
    
    /// <remarks/>
    None = 1,
    
    /// <remarks/>
    ExtraWork = 2,
    
    /// <remarks/>
    Normal = 4,
    
    /// <remarks/>
    InHoliday = 8,
    
    /// <remarks/>
    InMission = 16,
    
    /// <remarks/>
    Special = 32,
}
}
