#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Resmue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName(@"سوابق كاري")]
    public partial class Resmue : global::System.Data.Objects.DataClasses.EntityObject
    {
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"شماره پرسنلي")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string PERNO
        {
            get
            {
                return _PERNO;
            }
            set
            {
                OnPERNOChanging(value);
                ReportPropertyChanging("PERNO");
                _PERNO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PERNO");
                OnPERNOChanged();
            }
        }
        private string _PERNO;
        partial void OnPERNOChanging(string value);
        partial void OnPERNOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"ترتيب")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal TARTIB
        {
            get
            {
                return _TARTIB;
            }
            set
            {
                OnTARTIBChanging(value);
                ReportPropertyChanging("TARTIB");
                _TARTIB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TARTIB");
                OnTARTIBChanged();
            }
        }
        private decimal _TARTIB;
        partial void OnTARTIBChanging(decimal value);
        partial void OnTARTIBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"نوع فعاليت")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ACTIVITY
        {
            get
            {
                return _ACTIVITY;
            }
            set
            {
                OnACTIVITYChanging(value);
                ReportPropertyChanging("ACTIVITY");
                _ACTIVITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ACTIVITY");
                OnACTIVITYChanged();
            }
        }
        private string _ACTIVITY;
        partial void OnACTIVITYChanging(string value);
        partial void OnACTIVITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"آدرس")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ADDRESS
        {
            get
            {
                return _ADDRESS;
            }
            set
            {
                OnADDRESSChanging(value);
                ReportPropertyChanging("ADDRESS");
                _ADDRESS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDRESS");
                OnADDRESSChanged();
            }
        }
        private string _ADDRESS;
        partial void OnADDRESSChanging(string value);
        partial void OnADDRESSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"تاريخ شروع")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string BEGINDATE
        {
            get
            {
                return _BEGINDATE;
            }
            set
            {
                OnBEGINDATEChanging(value);
                ReportPropertyChanging("BEGINDATE");
                _BEGINDATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BEGINDATE");
                OnBEGINDATEChanged();
            }
        }
        private string _BEGINDATE;
        partial void OnBEGINDATEChanging(string value);
        partial void OnBEGINDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"علت ترك خدمت")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string DEFECT
        {
            get
            {
                return _DEFECT;
            }
            set
            {
                OnDEFECTChanging(value);
                ReportPropertyChanging("DEFECT");
                _DEFECT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DEFECT");
                OnDEFECTChanged();
            }
        }
        private string _DEFECT;
        partial void OnDEFECTChanging(string value);
        partial void OnDEFECTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"نوع استخدام")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EMPTYPE
        {
            get
            {
                return _EMPTYPE;
            }
            set
            {
                OnEMPTYPEChanging(value);
                ReportPropertyChanging("EMPTYPE");
                _EMPTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EMPTYPE");
                OnEMPTYPEChanged();
            }
        }
        private Nullable<decimal> _EMPTYPE;
        partial void OnEMPTYPEChanging(Nullable<decimal> value);
        partial void OnEMPTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"تاريخ خاتمه")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ENDDATE
        {
            get
            {
                return _ENDDATE;
            }
            set
            {
                OnENDDATEChanging(value);
                ReportPropertyChanging("ENDDATE");
                _ENDDATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ENDDATE");
                OnENDDATEChanged();
            }
        }
        private string _ENDDATE;
        partial void OnENDDATEChanging(string value);
        partial void OnENDDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"توضيحات")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string DISC
        {
            get
            {
                return _DISC;
            }
            set
            {
                OnDISCChanging(value);
                ReportPropertyChanging("DISC");
                _DISC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DISC");
                OnDISCChanged();
            }
        }
        private string _DISC;
        partial void OnDISCChanging(string value);
        partial void OnDISCChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"سابقه با بيمه")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> INSSURANCE
        {
            get
            {
                return _INSSURANCE;
            }
            set
            {
                OnINSSURANCEChanging(value);
                ReportPropertyChanging("INSSURANCE");
                _INSSURANCE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INSSURANCE");
                OnINSSURANCEChanged();
            }
        }
        private Nullable<decimal> _INSSURANCE;
        partial void OnINSSURANCEChanging(Nullable<decimal> value);
        partial void OnINSSURANCEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"شغل")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> JOB
        {
            get
            {
                return _JOB;
            }
            set
            {
                OnJOBChanging(value);
                ReportPropertyChanging("JOB");
                _JOB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOB");
                OnJOBChanged();
            }
        }
        private Nullable<decimal> _JOB;
        partial void OnJOBChanging(Nullable<decimal> value);
        partial void OnJOBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"ضريب ارتباط سابقه با شغل فعلي")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> JOBPPERCENT
        {
            get
            {
                return _JOBPPERCENT;
            }
            set
            {
                OnJOBPPERCENTChanging(value);
                ReportPropertyChanging("JOBPPERCENT");
                _JOBPPERCENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JOBPPERCENT");
                OnJOBPPERCENTChanged();
            }
        }
        private Nullable<decimal> _JOBPPERCENT;
        partial void OnJOBPPERCENTChanging(Nullable<decimal> value);
        partial void OnJOBPPERCENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"آخرين پايه حقوق")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> L_SALLARY
        {
            get
            {
                return _L_SALLARY;
            }
            set
            {
                OnL_SALLARYChanging(value);
                ReportPropertyChanging("L_SALLARY");
                _L_SALLARY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("L_SALLARY");
                OnL_SALLARYChanged();
            }
        }
        private Nullable<decimal> _L_SALLARY;
        partial void OnL_SALLARYChanging(Nullable<decimal> value);
        partial void OnL_SALLARYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"نام موسسه")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string NAME_INS
        {
            get
            {
                return _NAME_INS;
            }
            set
            {
                OnNAME_INSChanging(value);
                ReportPropertyChanging("NAME_INS");
                _NAME_INS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME_INS");
                OnNAME_INSChanged();
            }
        }
        private string _NAME_INS;
        partial void OnNAME_INSChanging(string value);
        partial void OnNAME_INSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"سابقه بدون بيمه")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NONINSU
        {
            get
            {
                return _NONINSU;
            }
            set
            {
                OnNONINSUChanging(value);
                ReportPropertyChanging("NONINSU");
                _NONINSU = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NONINSU");
                OnNONINSUChanged();
            }
        }
        private Nullable<decimal> _NONINSU;
        partial void OnNONINSUChanging(Nullable<decimal> value);
        partial void OnNONINSUChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"مالكيت موسسه")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string POSSEOSION
        {
            get
            {
                return _POSSEOSION;
            }
            set
            {
                OnPOSSEOSIONChanging(value);
                ReportPropertyChanging("POSSEOSION");
                _POSSEOSION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("POSSEOSION");
                OnPOSSEOSIONChanged();
            }
        }
        private string _POSSEOSION;
        partial void OnPOSSEOSIONChanging(string value);
        partial void OnPOSSEOSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"شماره سند در پرونده پرسنلي")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SANAD
        {
            get
            {
                return _SANAD;
            }
            set
            {
                OnSANADChanging(value);
                ReportPropertyChanging("SANAD");
                _SANAD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SANAD");
                OnSANADChanged();
            }
        }
        private string _SANAD;
        partial void OnSANADChanging(string value);
        partial void OnSANADChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"تلفن")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string TEL
        {
            get
            {
                return _TEL;
            }
            set
            {
                OnTELChanging(value);
                ReportPropertyChanging("TEL");
                _TEL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TEL");
                OnTELChanged();
            }
        }
        private string _TEL;
        partial void OnTELChanging(string value);
        partial void OnTELChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="RezType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName(@"انواع مسكن")]
    public partial class RezType : global::System.Data.Objects.DataClasses.EntityObject
    {
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"كد نوع مسكن")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private decimal _CODE;
        partial void OnCODEChanging(decimal value);
        partial void OnCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"نام نوع مسكن")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private string _NAME;
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Section")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName(@"بخشها")]
    public partial class Section : global::System.Data.Objects.DataClasses.EntityObject
    {
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"كد بخش")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private string _CODE;
        partial void OnCODEChanging(string value);
        partial void OnCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"نام بخش")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private string _NAME;
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"كد مركز هزينه")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string HAZCODE
        {
            get
            {
                return _HAZCODE;
            }
            set
            {
                OnHAZCODEChanging(value);
                ReportPropertyChanging("HAZCODE");
                _HAZCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HAZCODE");
                OnHAZCODEChanged();
            }
        }
        private string _HAZCODE;
        partial void OnHAZCODEChanging(string value);
        partial void OnHAZCODEChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Semaphor")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName]
    public partial class Semaphor : global::System.Data.Objects.DataClasses.EntityObject
    {
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private decimal _CODE;
        partial void OnCODEChanging(decimal value);
        partial void OnCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                OnAmountChanging(value);
                ReportPropertyChanging("Amount");
                _Amount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Amount");
                OnAmountChanged();
            }
        }
        private Nullable<decimal> _Amount;
        partial void OnAmountChanging(Nullable<decimal> value);
        partial void OnAmountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string HostName
        {
            get
            {
                return _HostName;
            }
            set
            {
                OnHostNameChanging(value);
                ReportPropertyChanging("HostName");
                _HostName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HostName");
                OnHostNameChanged();
            }
        }
        private string _HostName;
        partial void OnHostNameChanging(string value);
        partial void OnHostNameChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="ServCode")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName(@"سرويسهاي اياب و ذهاب كاركنان")]
    public partial class ServCode : global::System.Data.Objects.DataClasses.EntityObject
    {
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"كد سرويس")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private decimal _CODE;
        partial void OnCODEChanging(decimal value);
        partial void OnCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"نام سرويس")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private string _NAME;
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"هزينه كامل")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> FullWayPrice
        {
            get
            {
                return _FullWayPrice;
            }
            set
            {
                OnFullWayPriceChanging(value);
                ReportPropertyChanging("FullWayPrice");
                _FullWayPrice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FullWayPrice");
                OnFullWayPriceChanged();
            }
        }
        private Nullable<decimal> _FullWayPrice;
        partial void OnFullWayPriceChanging(Nullable<decimal> value);
        partial void OnFullWayPriceChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="SNClocks")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName]
    public partial class SNClocks : global::System.Data.Objects.DataClasses.EntityObject
    {
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal SerialNo
        {
            get
            {
                return _SerialNo;
            }
            set
            {
                OnSerialNoChanging(value);
                ReportPropertyChanging("SerialNo");
                _SerialNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SerialNo");
                OnSerialNoChanged();
            }
        }
        private decimal _SerialNo;
        partial void OnSerialNoChanging(decimal value);
        partial void OnSerialNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> ComCode
        {
            get
            {
                return _ComCode;
            }
            set
            {
                OnComCodeChanging(value);
                ReportPropertyChanging("ComCode");
                _ComCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ComCode");
                OnComCodeChanged();
            }
        }
        private Nullable<decimal> _ComCode;
        partial void OnComCodeChanging(Nullable<decimal> value);
        partial void OnComCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string TRTNo
        {
            get
            {
                return _TRTNo;
            }
            set
            {
                OnTRTNoChanging(value);
                ReportPropertyChanging("TRTNo");
                _TRTNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TRTNo");
                OnTRTNoChanged();
            }
        }
        private string _TRTNo;
        partial void OnTRTNoChanging(string value);
        partial void OnTRTNoChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="SpecCard")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName(@"كارتهاي ويژه")]
    public partial class SpecCard : global::System.Data.Objects.DataClasses.EntityObject
    {
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"شماره كارت")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string CardNo
        {
            get
            {
                return _CardNo;
            }
            set
            {
                OnCardNoChanging(value);
                ReportPropertyChanging("CardNo");
                _CardNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CardNo");
                OnCardNoChanged();
            }
        }
        private string _CardNo;
        partial void OnCardNoChanging(string value);
        partial void OnCardNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"كد نوع كارت")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> PERMITCODE
        {
            get
            {
                return _PERMITCODE;
            }
            set
            {
                OnPERMITCODEChanging(value);
                ReportPropertyChanging("PERMITCODE");
                _PERMITCODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PERMITCODE");
                OnPERMITCODEChanged();
            }
        }
        private Nullable<decimal> _PERMITCODE;
        partial void OnPERMITCODEChanging(Nullable<decimal> value);
        partial void OnPERMITCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Data.CustomAttribute.SortableAttribute(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DisplayName(@"نوع كارت")]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> PERMITTYPE
        {
            get
            {
                return _PERMITTYPE;
            }
            set
            {
                OnPERMITTYPEChanging(value);
                ReportPropertyChanging("PERMITTYPE");
                _PERMITTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PERMITTYPE");
                OnPERMITTYPEChanged();
            }
        }
        private Nullable<decimal> _PERMITTYPE;
        partial void OnPERMITTYPEChanging(Nullable<decimal> value);
        partial void OnPERMITTYPEChanged();
    }
}

#pragma warning restore 1591
