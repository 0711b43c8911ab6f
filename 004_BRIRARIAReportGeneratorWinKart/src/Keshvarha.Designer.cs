namespace BRIRARIA.ReportGenerator.WinKart {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [DisplayName()]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="CalLog")]
    public partial class CalLog : EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public string UserName {
            get {
                return _UserName;
            }
            set {
                if (_UserName != value) {
                    UserName_Changing(value);
                    ReportPropertyChanging("UserName");
                    _UserName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserName");
                    UserName_Changed();
                }
            }
        }
        private string _UserName;
        partial void UserName_Changing(string value);
        partial void UserName_Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public string DDate {
            get {
                return _DDate;
            }
            set {
                if (_DDate != value) {
                    DDate_Changing(value);
                    ReportPropertyChanging("DDate");
                    _DDate = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("DDate");
                    DDate_Changed();
                }
            }
        }
        private string _DDate;
        partial void DDate_Changing(string value);
        partial void DDate_Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public string Memo {
            get {
                return _Memo;
            }
            set {
                if (_Memo != value) {
                    Memo_Changing(value);
                    ReportPropertyChanging("Memo");
                    _Memo = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Memo");
                    Memo_Changed();
                }
            }
        }
        private string _Memo;
        partial void Memo_Changing(string value);
        partial void Memo_Changed();
    }
    
    /// <summary>
    /// شهرها
    /// </summary>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="City")]
    [DisplayName("شهرها")]
    public partial class City : EntityObject {
        /// <summary>
        /// كد شهر
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("كد شهر")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public decimal CODE {
            get {
                return _CODE;
            }
            set {
                if (_CODE != value) {
                    CODEChanging(value);
                    ReportPropertyChanging("CODE");
                    _CODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CODE");
                    CODEChanged();
                }
            }
        }
        private decimal _CODE;
        partial void CODEChanging(decimal value);
        partial void CODEChanged();
    
        /// <summary>
        /// نام شهر
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام شهر")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string NAME {
            get {
                return _NAME;
            }
            set {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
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
    [DataContract(IsReference=true)]
    [DisplayName()]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="ClockCamera")]
    public partial class ClockCamera : EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public decimal Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    IdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    IdChanged();
                }
            }
        }
        private decimal _Id;
        partial void IdChanging(decimal value);
        partial void IdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public Nullable<decimal> CameraId {
            get {
                return _CameraId;
            }
            set {
                OnCameraIdChanging(value);
                ReportPropertyChanging("CameraId");
                _CameraId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CameraId");
                OnCameraIdChanged();
            }
        }
        private Nullable<decimal> _CameraId;
        partial void OnCameraIdChanging(Nullable<decimal> value);
        partial void OnCameraIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public Nullable<decimal> ComId {
            get {
                return _ComId;
            }
            set {
                OnComIdChanging(value);
                ReportPropertyChanging("ComId");
                _ComId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ComId");
                OnComIdChanged();
            }
        }
        private Nullable<decimal> _ComId;
        partial void OnComIdChanging(Nullable<decimal> value);
        partial void OnComIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public Nullable<decimal> ClockId {
            get {
                return _ClockId;
            }
            set {
                OnClockIdChanging(value);
                ReportPropertyChanging("ClockId");
                _ClockId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClockId");
                OnClockIdChanged();
            }
        }
        private Nullable<decimal> _ClockId;
        partial void OnClockIdChanging(Nullable<decimal> value);
        partial void OnClockIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public string FromDate {
            get {
                return _FromDate;
            }
            set {
                OnFromDateChanging(value);
                ReportPropertyChanging("FromDate");
                _FromDate = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FromDate");
                OnFromDateChanged();
            }
        }
        private string _FromDate;
        partial void OnFromDateChanging(string value);
        partial void OnFromDateChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [SortableAttribute(true)]
        [DisplayName()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        public string ToDate {
            get {
                return _ToDate;
            }
            set {
                OnToDateChanging(value);
                ReportPropertyChanging("ToDate");
                _ToDate = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ToDate");
                OnToDateChanged();
            }
        }
        private string _ToDate;
        partial void OnToDateChanging(string value);
        partial void OnToDateChanged();
    }
    
    /// <summary>
    /// اطلاعات ساعت كارتزني
    /// </summary>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="ClockDmp")]
    [DisplayName("اطلاعات ساعت كارتزني")]
    public partial class ClockDmp : EntityObject {
        /// <summary>
        /// شماره كارت
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("شماره كارت")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string KARTNO {
            get {
                return _KARTNO;
            }
            set {
                if (_KARTNO != value) {
                    KARTNOChanging(value);
                    ReportPropertyChanging("KARTNO");
                    _KARTNO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("KARTNO");
                    KARTNOChanged();
                }
            }
        }
        private string _KARTNO;
        partial void KARTNOChanging(string value);
        partial void KARTNOChanged();

        /// <summary>
        /// تاريخ
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("تاريخ")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string CLOCKDATE {
            get {
                return _CLOCKDATE;
            }
            set {
                if (_CLOCKDATE != value) {
                    CLOCKDATEChanging(value);
                    ReportPropertyChanging("CLOCKDATE");
                    _CLOCKDATE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CLOCKDATE");
                    CLOCKDATEChanged();
                }
            }
        }
        private string _CLOCKDATE;
        partial void CLOCKDATEChanging(string value);
        partial void CLOCKDATEChanged();

        /// <summary>
        /// زمان
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("زمان")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string CLOCKTIME {
            get {
                return _CLOCKTIME;
            }
            set {
                if (_CLOCKTIME != value) {
                    CLOCKTIMEChanging(value);
                    ReportPropertyChanging("CLOCKTIME");
                    _CLOCKTIME = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CLOCKTIME");
                    CLOCKTIMEChanged();
                }
            }
        }
        private string _CLOCKTIME;
        partial void CLOCKTIMEChanging(string value);
        partial void CLOCKTIMEChanged();

        /// <summary>
        /// شماره پرسنلي
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره پرسنلي")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string PERNO {
            get {
                return _PERNO;
            }
            set {
                OnPERNOChanging(value);
                ReportPropertyChanging("PERNO");
                _PERNO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PERNO");
                OnPERNOChanged();
            }
        }
        private string _PERNO;
        partial void OnPERNOChanging(string value);
        partial void OnPERNOChanged();

        /// <summary>
        /// شماره ركورد
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DisplayName("شماره ركورد")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public decimal REC {
            get {
                return _REC;
            }
            set {
                OnRECChanging(value);
                ReportPropertyChanging("REC");
                _REC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REC");
                OnRECChanged();
            }
        }
        private decimal _REC;
        partial void OnRECChanging(decimal value);
        partial void OnRECChanged();

        /// <summary>
        /// منتقل شده؟
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("منتقل شده؟")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> TRANSFERED {
            get {
                return _TRANSFERED;
            }
            set {
                OnTRANSFEREDChanging(value);
                ReportPropertyChanging("TRANSFERED");
                _TRANSFERED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TRANSFERED");
                OnTRANSFEREDChanged();
            }
        }
        private Nullable<decimal> _TRANSFERED;
        partial void OnTRANSFEREDChanging(Nullable<decimal> value);
        partial void OnTRANSFEREDChanged();

        /// <summary>
        /// نوع كارت ويژه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نوع كارت ويژه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> SPCARDTYPE {
            get {
                return _SPCARDTYPE;
            }
            set {
                OnSPCARDTYPEChanging(value);
                ReportPropertyChanging("SPCARDTYPE");
                _SPCARDTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SPCARDTYPE");
                OnSPCARDTYPEChanged();
            }
        }
        private Nullable<decimal> _SPCARDTYPE;
        partial void OnSPCARDTYPEChanging(Nullable<decimal> value);
        partial void OnSPCARDTYPEChanged();

        /// <summary>
        /// آخرين ماه است؟
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("آخرين ماه است؟")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> DECEMBER {
            get {
                return _DECEMBER;
            }
            set {
                OnDECEMBERChanging(value);
                ReportPropertyChanging("DECEMBER");
                _DECEMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DECEMBER");
                OnDECEMBERChanged();
            }
        }
        private Nullable<decimal> _DECEMBER;
        partial void OnDECEMBERChanging(Nullable<decimal> value);
        partial void OnDECEMBERChanged();

        /// <summary>
        /// تعيين هوشمند شده؟
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعيين هوشمند شده؟")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> INTELLIGENTLYANALYSED {
            get {
                return _INTELLIGENTLYANALYSED;
            }
            set {
                OnINTELLIGENTLYANALYSEDChanging(value);
                ReportPropertyChanging("INTELLIGENTLYANALYSED");
                _INTELLIGENTLYANALYSED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INTELLIGENTLYANALYSED");
                OnINTELLIGENTLYANALYSEDChanged();
            }
        }
        private Nullable<decimal> _INTELLIGENTLYANALYSED;
        partial void OnINTELLIGENTLYANALYSEDChanging(Nullable<decimal> value);
        partial void OnINTELLIGENTLYANALYSEDChanged();

        /// <summary>
        /// ورود يا خروچ
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("ورود يا خروچ")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string IO_TYPE {
            get {
                return _IO_TYPE;
            }
            set {
                OnIO_TYPEChanging(value);
                ReportPropertyChanging("IO_TYPE");
                _IO_TYPE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IO_TYPE");
                OnIO_TYPEChanged();
            }
        }
        private string _IO_TYPE;
        partial void OnIO_TYPEChanging(string value);
        partial void OnIO_TYPEChanged();

        /// <summary>
        /// شماره دستگاه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره دستگاه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string MASHINNO {
            get {
                return _MASHINNO;
            }
            set {
                if (_MASHINNO != value) {
                    MASHINNOChanging(value);
                    ReportPropertyChanging("MASHINNO");
                    _MASHINNO = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("MASHINNO");
                    MASHINNOChanged();
                }
            }
        }
        private string _MASHINNO;
        partial void MASHINNOChanging(string value);
        partial void MASHINNOChanged();

        /// <summary>
        /// شماره كارت ويژه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره كارت ويژه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string SPECCARDNO {
            get {
                return _SPECCARDNO;
            }
            set {
                OnSPECCARDNOChanging(value);
                ReportPropertyChanging("SPECCARDNO");
                _SPECCARDNO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SPECCARDNO");
                OnSPECCARDNOChanged();
            }
        }
        private string _SPECCARDNO;
        partial void OnSPECCARDNOChanging(string value);
        partial void OnSPECCARDNOChanged();

        /// <summary>
        /// نامطمئن؟
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نامطمئن؟")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> UNCERTAIN {
            get {
                return _UNCERTAIN;
            }
            set {
                OnUNCERTAINChanging(value);
                ReportPropertyChanging("UNCERTAIN");
                _UNCERTAIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UNCERTAIN");
                OnUNCERTAINChanged();
            }
        }
        private Nullable<decimal> _UNCERTAIN;
        partial void OnUNCERTAINChanging(Nullable<decimal> value);
        partial void OnUNCERTAINChanged();

        /// <summary>
        /// کد درگاه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("کد درگاه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> ComCode {
            get {
                return _ComCode;
            }
            set {
                OnComCodeChanging(value);
                ReportPropertyChanging("ComCode");
                _ComCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ComCode");
                OnComCodeChanged();
            }
        }
        private Nullable<decimal> _ComCode;
        partial void OnComCodeChanging(Nullable<decimal> value);
        partial void OnComCodeChanged();

        /// <summary>
        /// كليد ساعت
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("كليد ساعت")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string CLOCKKEY {
            get {
                return _CLOCKKEY;
            }
            set {
                OnCLOCKKEYChanging(value);
                ReportPropertyChanging("CLOCKKEY");
                _CLOCKKEY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CLOCKKEY");
                OnCLOCKKEYChanged();
            }
        }
        private string _CLOCKKEY;
        partial void OnCLOCKKEYChanging(string value);
        partial void OnCLOCKKEYChanged();

        /// <summary>
        /// تردد از طريق اثر انگشت
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تردد از طريق اثر انگشت")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string FPM {
            get {
                return _FPM;
            }
            set {
                OnFPMChanging(value);
                ReportPropertyChanging("FPM");
                _FPM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FPM");
                OnFPMChanged();
            }
        }
        private string _FPM;
        partial void OnFPMChanging(string value);
        partial void OnFPMChanged();

        /// <summary>
        /// شناسه عکس در بانک اطلاعاتي عکس ها
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شناسه عکس در بانک اطلاعاتي عکس ها")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<int> PicId {
            get {
                return _PicId;
            }
            set {
                OnPicIdChanging(value);
                ReportPropertyChanging("PicId");
                _PicId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PicId");
                OnPicIdChanged();
            }
        }
        private Nullable<int> _PicId;
        partial void OnPicIdChanging(Nullable<int> value);
        partial void OnPicIdChanged();
    }
    
    /// <summary>
    /// مشخصات ساعتها
    /// </summary>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Clocks")]
    [DisplayName("مشخصات ساعتها")]
    public partial class Clocks : EntityObject {
        /// <summary>
        /// کد
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("کد")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public decimal CODE {
            get {
                return _CODE;
            }
            set {
                if (_CODE != value) {
                    CODEChanging(value);
                    ReportPropertyChanging("CODE");
                    _CODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CODE");
                    CODEChanged();
                }
            }
        }
        private decimal _CODE;
        partial void CODEChanging(decimal value);
        partial void CODEChanged();

        /// <summary>
        /// شماره دستگاه
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("شماره دستگاه")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string MACHINENO {
            get {
                return _MACHINENO;
            }
            set {
                if (_MACHINENO != value) {
                    MACHINENOChanging(value);
                    ReportPropertyChanging("MACHINENO");
                    _MACHINENO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MACHINENO");
                    MACHINENOChanged();
                }
            }
        }
        private string _MACHINENO;
        partial void MACHINENOChanging(string value);
        partial void MACHINENOChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [DisplayName()]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Codes")]
    public partial class Codes : EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public decimal PRECODE {
            get {
                return _PRECODE;
            }
            set {
                if (_PRECODE != value) {
                    PRECODEChanging(value);
                    ReportPropertyChanging("PRECODE");
                    _PRECODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PRECODE");
                    PRECODEChanged();
                }
            }
        }
        private decimal _PRECODE;
        partial void PRECODEChanging(decimal value);
        partial void PRECODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public decimal CODE {
            get {
                return _CODE;
            }
            set {
                if (_CODE != value) {
                    CODEChanging(value);
                    ReportPropertyChanging("CODE");
                    _CODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CODE");
                    CODEChanged();
                }
            }
        }
        private decimal _CODE;
        partial void CODEChanging(decimal value);
        partial void CODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string NAME {
            get {
                return _NAME;
            }
            set {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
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
    [DataContract(IsReference=true)]
    [DisplayName()]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Coms")]
    public partial class Coms : EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public decimal CODE {
            get {
                return _CODE;
            }
            set {
                if (_CODE != value) {
                    CODEChanging(value);
                    ReportPropertyChanging("CODE");
                    _CODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CODE");
                    CODEChanged();
                }
            }
        }
        private decimal _CODE;
        partial void CODEChanging(decimal value);
        partial void CODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string NAME {
            get {
                return _NAME;
            }
            set {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string COMNO {
            get {
                return _COMNO;
            }
            set {
                OnCOMNOChanging(value);
                ReportPropertyChanging("COMNO");
                _COMNO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("COMNO");
                OnCOMNOChanged();
            }
        }
        private string _COMNO;
        partial void OnCOMNOChanging(string value);
        partial void OnCOMNOChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> BAUDRATE {
            get {
                return _BAUDRATE;
            }
            set {
                OnBAUDRATEChanging(value);
                ReportPropertyChanging("BAUDRATE");
                _BAUDRATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BAUDRATE");
                OnBAUDRATEChanged();
            }
        }
        private Nullable<decimal> _BAUDRATE;
        partial void OnBAUDRATEChanging(Nullable<decimal> value);
        partial void OnBAUDRATEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> ISRS_232 {
            get {
                return _ISRS_232;
            }
            set {
                OnISRS_232Changing(value);
                ReportPropertyChanging("ISRS_232");
                _ISRS_232 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ISRS_232");
                OnISRS_232Changed();
            }
        }
        private Nullable<decimal> _ISRS_232;
        partial void OnISRS_232Changing(Nullable<decimal> value);
        partial void OnISRS_232Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string PHONE {
            get {
                return _PHONE;
            }
            set {
                OnPHONEChanging(value);
                ReportPropertyChanging("PHONE");
                _PHONE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PHONE");
                OnPHONEChanged();
            }
        }
        private string _PHONE;
        partial void OnPHONEChanging(string value);
        partial void OnPHONEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> ISACTIVE {
            get {
                return _ISACTIVE;
            }
            set {
                OnISACTIVEChanging(value);
                ReportPropertyChanging("ISACTIVE");
                _ISACTIVE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ISACTIVE");
                OnISACTIVEChanged();
            }
        }
        private Nullable<decimal> _ISACTIVE;
        partial void OnISACTIVEChanging(Nullable<decimal> value);
        partial void OnISACTIVEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> ClockType {
            get {
                return _ClockType;
            }
            set {
                OnClockTypeChanging(value);
                ReportPropertyChanging("ClockType");
                _ClockType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClockType");
                OnClockTypeChanged();
            }
        }
        private Nullable<decimal> _ClockType;
        partial void OnClockTypeChanging(Nullable<decimal> value);
        partial void OnClockTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public Nullable<decimal> Port {
            get {
                return _Port;
            }
            set {
                OnPortChanging(value);
                ReportPropertyChanging("Port");
                _Port = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Port");
                OnPortChanged();
            }
        }
        private Nullable<decimal> _Port;
        partial void OnPortChanging(Nullable<decimal> value);
        partial void OnPortChanged();
    }
    /// <summary>
    /// كشورها
    /// </summary>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Country")]
    [DisplayName("كشورها")]
    public partial class Country : EntityObject {
        /// <summary>
        /// كد كشور
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("كد كشور")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public decimal CODE {
            get {
                return _CODE;
            }
            set {
                if (_CODE != value) {
                    CODEChanging(value);
                    ReportPropertyChanging("CODE");
                    _CODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CODE");
                    CODEChanged();
                }
            }
        }
        private decimal _CODE;
        partial void CODEChanging(decimal value);
        partial void CODEChanged();

        /// <summary>
        /// نام كشور
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام كشور")]
        [SortableAttribute(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        public string NAME {
            get {
                return _NAME;
            }
            set {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private string _NAME;
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();
    }
}
