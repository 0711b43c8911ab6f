/*
 * Declares the Entity Framework entity bound to the Users type of DorvavelModel, keyed by a single
 * non-null string, Code. Every other member is optional, either a nullable string or a nullable
 * decimal. Each setter calls a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook in that order,
 * and only Code skips them when the new value equals the old. Start and end moments are split into
 * separate date and time strings. Two parallel groups of members, prefixed Scr and Rep, each hold
 * a charset, name, size and style, and Password is the one member flagged as neither browsable nor
 * sortable.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Users")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public partial class Users : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Code is the only key member, so this guard is what stops a same-value
                // reassignment from being reported; strings are compared by contents.
                if (_Code != value)
                {
                    // These hooks carry the On prefix even on the key, unlike the key hooks of
                    // TAHSIL and TAKAFOL.
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // Replacing a non-null Code with null throws ConstraintException. The field
                    // then keeps its old value, and OnCodeChanged does not run.
                    _Code = StructuralObject.SetValidValue(value, false, "Code");
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it is null on a new instance until assigned.
        /// </summary>
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Nullable, so a row may exist with no Name.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(false)]
        [ReportGenerator(IsBrowsable = false, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(false)]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            // Stored as a plain string, and marked neither browsable nor sortable so it is
            // not offered as a report column.
            set
            {
                OnPasswordChanging(value);
                ReportPropertyChanging("Password");
                // Null is accepted and clears the value; any other string is assigned exactly as
                // passed.
                _Password = StructuralObject.SetValidValue(value, true, "Password");
                ReportPropertyChanged("Password");
                OnPasswordChanged();
            }
        }
        /// <summary>
        /// Backing field, which the getter returns directly.
        /// </summary>
        private global::System.String _Password;
        partial void OnPasswordChanging(global::System.String value);
        partial void OnPasswordChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String Begindate
        {
            get
            {
                return _Begindate;
            }
            set
            {
                OnBegindateChanging(value);
                ReportPropertyChanging("Begindate");
                // Date and time are separate strings, and setting one never updates the other, so
                // changing the start moment takes two assignments.
                _Begindate = StructuralObject.SetValidValue(value, true, "Begindate");
                ReportPropertyChanged("Begindate");
                OnBegindateChanged();
            }
        }
        private global::System.String _Begindate;
        partial void OnBegindateChanging(global::System.String value);
        partial void OnBegindateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String BeginTime
        {
            get
            {
                return _BeginTime;
            }
            set
            {
                OnBeginTimeChanging(value);
                ReportPropertyChanging("BeginTime");
                // Stored as text, so no time format is checked and null is allowed.
                _BeginTime = StructuralObject.SetValidValue(value, true, "BeginTime");
                ReportPropertyChanged("BeginTime");
                OnBeginTimeChanged();
            }
        }
        private global::System.String _BeginTime;
        partial void OnBeginTimeChanging(global::System.String value);
        partial void OnBeginTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                OnEndDateChanging(value);
                ReportPropertyChanging("EndDate");
                // Nullable, so a row may have a start without an end. No ordering against
                // Begindate is checked.
                _EndDate = StructuralObject.SetValidValue(value, true, "EndDate");
                ReportPropertyChanged("EndDate");
                OnEndDateChanged();
            }
        }
        private global::System.String _EndDate;
        partial void OnEndDateChanging(global::System.String value);
        partial void OnEndDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                OnEndTimeChanging(value);
                ReportPropertyChanging("EndTime");
                // Like EndDate, this is set on its own and may stay null while EndDate holds a
                // value.
                _EndTime = StructuralObject.SetValidValue(value, true, "EndTime");
                ReportPropertyChanged("EndTime");
                OnEndTimeChanged();
            }
        }
        private global::System.String _EndTime;
        partial void OnEndTimeChanging(global::System.String value);
        partial void OnEndTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String Access
        {
            get
            {
                return _Access;
            }
            set
            {
                OnAccessChanging(value);
                ReportPropertyChanging("Access");
                // Stored as a single string; this class neither parses nor validates its contents.
                _Access = StructuralObject.SetValidValue(value, true, "Access");
                ReportPropertyChanged("Access");
                OnAccessChanged();
            }
        }
        private global::System.String _Access;
        partial void OnAccessChanging(global::System.String value);
        partial void OnAccessChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public Nullable<global::System.Decimal> ScrFCharset
        {
            get
            {
                return _ScrFCharset;
            }
            set
            {
                OnScrFCharsetChanging(value);
                ReportPropertyChanging("ScrFCharset");
                // A nullable decimal and the first of four Scr members (charset, name, size,
                // style), each of which is set on its own.
                _ScrFCharset = StructuralObject.SetValidValue(value, "ScrFCharset");
                ReportPropertyChanged("ScrFCharset");
                OnScrFCharsetChanged();
            }
        }
        private Nullable<global::System.Decimal> _ScrFCharset;
        partial void OnScrFCharsetChanging(Nullable<global::System.Decimal> value);
        partial void OnScrFCharsetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String ScrFName
        {
            get
            {
                return _ScrFName;
            }
            set
            {
                OnScrFNameChanging(value);
                ReportPropertyChanging("ScrFName");
                // A string, unlike its three decimal siblings in the Scr group; null is allowed.
                _ScrFName = StructuralObject.SetValidValue(value, true, "ScrFName");
                ReportPropertyChanged("ScrFName");
                OnScrFNameChanged();
            }
        }
        private global::System.String _ScrFName;
        partial void OnScrFNameChanging(global::System.String value);
        partial void OnScrFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public Nullable<global::System.Decimal> ScrFSize
        {
            get
            {
                return _ScrFSize;
            }
            set
            {
                OnScrFSizeChanging(value);
                ReportPropertyChanging("ScrFSize");
                // Any decimal, including 0 or a fraction such as 9.5, is accepted; null leaves it
                // unset.
                _ScrFSize = StructuralObject.SetValidValue(value, "ScrFSize");
                ReportPropertyChanged("ScrFSize");
                OnScrFSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _ScrFSize;
        partial void OnScrFSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnScrFSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public Nullable<global::System.Decimal> ScrFStyle
        {
            get
            {
                return _ScrFStyle;
            }
            set
            {
                OnScrFStyleChanging(value);
                ReportPropertyChanging("ScrFStyle");
                // No check ties this to ScrFName or ScrFSize; each value is stored as given.
                _ScrFStyle = StructuralObject.SetValidValue(value, "ScrFStyle");
                ReportPropertyChanged("ScrFStyle");
                OnScrFStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _ScrFStyle;
        partial void OnScrFStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnScrFStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [DisplayName()]
        [Sortable(true)]
        public Nullable<global::System.Decimal> RePFCharset
        {
            get
            {
                return _RePFCharset;
            }
            set
            {
                OnRePFCharsetChanging(value);
                ReportPropertyChanging("RePFCharset");
                // Spelled RePFCharset, so any reference by name, such as the string passed to
                // ReportPropertyChanging, must use this exact casing.
                _RePFCharset = StructuralObject.SetValidValue(value, "RePFCharset");
                ReportPropertyChanged("RePFCharset");
                OnRePFCharsetChanged();
            }
        }
        private Nullable<global::System.Decimal> _RePFCharset;
        partial void OnRePFCharsetChanging(Nullable<global::System.Decimal> value);
        partial void OnRePFCharsetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String RepFName
        {
            get
            {
                return _RepFName;
            }
            set
            {
                OnRepFNameChanging(value);
                ReportPropertyChanging("RepFName");
                // RepFName is the string member of the Rep group, and it accepts null.
                _RepFName = StructuralObject.SetValidValue(value, true, "RepFName");
                ReportPropertyChanged("RepFName");
                OnRepFNameChanged();
            }
        }
        private global::System.String _RepFName;
        partial void OnRepFNameChanging(global::System.String value);
        partial void OnRepFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public Nullable<global::System.Decimal> RepFSize
        {
            get
            {
                return _RepFSize;
            }
            set
            {
                OnRepFSizeChanging(value);
                ReportPropertyChanging("RepFSize");
                // Stored as passed, with no range check, the same as ScrFSize.
                _RepFSize = StructuralObject.SetValidValue(value, "RepFSize");
                ReportPropertyChanged("RepFSize");
                OnRepFSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _RepFSize;
        partial void OnRepFSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnRepFSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public Nullable<global::System.Decimal> RepFStyle
        {
            get
            {
                return _RepFStyle;
            }
            set
            {
                OnRepFStyleChanging(value);
                ReportPropertyChanging("RepFStyle");
                // The last member of the Rep group; it is independent of the Scr group's style
                // value.
                _RepFStyle = StructuralObject.SetValidValue(value, "RepFStyle");
                ReportPropertyChanged("RepFStyle");
                OnRepFStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _RepFStyle;
        partial void OnRepFStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnRepFStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public Nullable<global::System.Decimal> IsOpen
        {
            get
            {
                return _IsOpen;
            }
            set
            {
                OnIsOpenChanging(value);
                ReportPropertyChanging("IsOpen");
                // A nullable decimal, not a bool. Null, 0, 1 or any other number can be stored, so
                // a reader must apply its own rule when testing it.
                _IsOpen = StructuralObject.SetValidValue(value, "IsOpen");
                ReportPropertyChanged("IsOpen");
                OnIsOpenChanged();
            }
        }
        private Nullable<global::System.Decimal> _IsOpen;
        partial void OnIsOpenChanging(Nullable<global::System.Decimal> value);
        partial void OnIsOpenChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String FPID
        {
            get
            {
                return _FPID;
            }
            set
            {
                OnFPIDChanging(value);
                ReportPropertyChanging("FPID");
                // Held as a nullable string and stored as given.
                _FPID = StructuralObject.SetValidValue(value, true, "FPID");
                ReportPropertyChanged("FPID");
                OnFPIDChanged();
            }
        }
        private global::System.String _FPID;
        partial void OnFPIDChanging(global::System.String value);
        partial void OnFPIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String FPImage
        {
            get
            {
                return _FPImage;
            }
            set
            {
                OnFPImageChanging(value);
                ReportPropertyChanging("FPImage");
                // A string, so whatever it holds is kept as text, with no size limit checked in
                // this setter.
                _FPImage = StructuralObject.SetValidValue(value, true, "FPImage");
                ReportPropertyChanged("FPImage");
                OnFPImageChanged();
            }
        }
        private global::System.String _FPImage;
        partial void OnFPImageChanging(global::System.String value);
        partial void OnFPImageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String HostName
        {
            get
            {
                return _HostName;
            }
            set
            {
                OnHostNameChanging(value);
                ReportPropertyChanging("HostName");
                // A plain nullable string and the last member of the entity.
                _HostName = StructuralObject.SetValidValue(value, true, "HostName");
                ReportPropertyChanged("HostName");
                OnHostNameChanged();
            }
        }
        /// <summary>
        /// Backing field; it is null until assigned.
        /// </summary>
        private global::System.String _HostName;
        partial void OnHostNameChanging(global::System.String value);
        partial void OnHostNameChanged();

        #endregion
    }
}
