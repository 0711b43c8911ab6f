namespace BRIRARIA.ReportGenerator.WinKart.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIRARIA.ReportGenerator.WinKart.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string No_BeginDate {
            get {
                return ResourceManager.GetString("No_BeginDate", resourceCulture);
            }
        }
        
        internal static string No_CalcPeriodDate {
            get {
                return ResourceManager.GetString("No_CalcPeriodDate", resourceCulture);
            }
        }
        
        internal static string No_Date {
            get {
                return ResourceManager.GetString("No_Date", resourceCulture);
            }
        }
        
        internal static string No_EndDate {
            get {
                return ResourceManager.GetString("No_EndDate", resourceCulture);
            }
        }
        
        internal static string No_Mounth {
            get {
                return ResourceManager.GetString("No_Mounth", resourceCulture);
            }
        }
        
        internal static string No_Period {
            get {
                return ResourceManager.GetString("No_Period", resourceCulture);
            }
        }
        
        internal static string No_PeriodDate {
            get {
                return ResourceManager.GetString("No_PeriodDate", resourceCulture);
            }
        }
        
        internal static string No_Time {
            get {
                return ResourceManager.GetString("No_Time", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
