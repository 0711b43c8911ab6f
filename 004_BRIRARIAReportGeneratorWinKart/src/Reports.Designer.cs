#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChookaModel", Name="Reports")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName]
    public partial class Reports : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public decimal Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    _Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private decimal _Code;
        partial void OnCodeChanging(decimal value);
        partial void OnCodeChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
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
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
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
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> TitleFCharSet
        {
            get
            {
                return _TitleFCharSet;
            }
            set
            {
                OnTitleFCharSetChanging(value);
                ReportPropertyChanging("TitleFCharSet");
                _TitleFCharSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TitleFCharSet");
                OnTitleFCharSetChanged();
            }
        }
        private Nullable<global::System.Decimal> _TitleFCharSet;
        partial void OnTitleFCharSetChanging(Nullable<global::System.Decimal> value);
        partial void OnTitleFCharSetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String TitleFName
        {
            get
            {
                return _TitleFName;
            }
            set
            {
                OnTitleFNameChanging(value);
                ReportPropertyChanging("TitleFName");
                _TitleFName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TitleFName");
                OnTitleFNameChanged();
            }
        }
        private global::System.String _TitleFName;
        partial void OnTitleFNameChanging(global::System.String value);
        partial void OnTitleFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> TitleFColor
        {
            get
            {
                return _TitleFColor;
            }
            set
            {
                OnTitleFColorChanging(value);
                ReportPropertyChanging("TitleFColor");
                _TitleFColor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TitleFColor");
                OnTitleFColorChanged();
            }
        }
        private Nullable<global::System.Decimal> _TitleFColor;
        partial void OnTitleFColorChanging(Nullable<global::System.Decimal> value);
        partial void OnTitleFColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> TitleFSize
        {
            get
            {
                return _TitleFSize;
            }
            set
            {
                OnTitleFSizeChanging(value);
                ReportPropertyChanging("TitleFSize");
                _TitleFSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TitleFSize");
                OnTitleFSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _TitleFSize;
        partial void OnTitleFSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnTitleFSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> TitleFStyle
        {
            get
            {
                return _TitleFStyle;
            }
            set
            {
                OnTitleFStyleChanging(value);
                ReportPropertyChanging("TitleFStyle");
                _TitleFStyle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TitleFStyle");
                OnTitleFStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _TitleFStyle;
        partial void OnTitleFStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnTitleFStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> BTitle
        {
            get
            {
                return _BTitle;
            }
            set
            {
                OnBTitleChanging(value);
                ReportPropertyChanging("BTitle");
                _BTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BTitle");
                OnBTitleChanged();
            }
        }
        private Nullable<global::System.Decimal> _BTitle;
        partial void OnBTitleChanging(Nullable<global::System.Decimal> value);
        partial void OnBTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String SubTitle
        {
            get
            {
                return _SubTitle;
            }
            set
            {
                OnSubTitleChanging(value);
                ReportPropertyChanging("SubTitle");
                _SubTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SubTitle");
                OnSubTitleChanged();
            }
        }
        private global::System.String _SubTitle;
        partial void OnSubTitleChanging(global::System.String value);
        partial void OnSubTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SubTitleFCharSet
        {
            get
            {
                return _SubTitleFCharSet;
            }
            set
            {
                OnSubTitleFCharSetChanging(value);
                ReportPropertyChanging("SubTitleFCharSet");
                _SubTitleFCharSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubTitleFCharSet");
                OnSubTitleFCharSetChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubTitleFCharSet;
        partial void OnSubTitleFCharSetChanging(Nullable<global::System.Decimal> value);
        partial void OnSubTitleFCharSetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String SubTitleFName
        {
            get
            {
                return _SubTitleFName;
            }
            set
            {
                OnSubTitleFNameChanging(value);
                ReportPropertyChanging("SubTitleFName");
                _SubTitleFName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SubTitleFName");
                OnSubTitleFNameChanged();
            }
        }
        private global::System.String _SubTitleFName;
        partial void OnSubTitleFNameChanging(global::System.String value);
        partial void OnSubTitleFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SubTitleFColor
        {
            get
            {
                return _SubTitleFColor;
            }
            set
            {
                OnSubTitleFColorChanging(value);
                ReportPropertyChanging("SubTitleFColor");
                _SubTitleFColor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubTitleFColor");
                OnSubTitleFColorChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubTitleFColor;
        partial void OnSubTitleFColorChanging(Nullable<global::System.Decimal> value);
        partial void OnSubTitleFColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SubTitleFSize
        {
            get
            {
                return _SubTitleFSize;
            }
            set
            {
                OnSubTitleFSizeChanging(value);
                ReportPropertyChanging("SubTitleFSize");
                _SubTitleFSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubTitleFSize");
                OnSubTitleFSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubTitleFSize;
        partial void OnSubTitleFSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnSubTitleFSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SubTitleFStyle
        {
            get
            {
                return _SubTitleFStyle;
            }
            set
            {
                OnSubTitleFStyleChanging(value);
                ReportPropertyChanging("SubTitleFStyle");
                _SubTitleFStyle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubTitleFStyle");
                OnSubTitleFStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubTitleFStyle;
        partial void OnSubTitleFStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnSubTitleFStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> BSubTitle
        {
            get
            {
                return _BSubTitle;
            }
            set
            {
                OnBSubTitleChanging(value);
                ReportPropertyChanging("BSubTitle");
                _BSubTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BSubTitle");
                OnBSubTitleChanged();
            }
        }
        private Nullable<global::System.Decimal> _BSubTitle;
        partial void OnBSubTitleChanging(Nullable<global::System.Decimal> value);
        partial void OnBSubTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String Dis
        {
            get
            {
                return _Dis;
            }
            set
            {
                OnDisChanging(value);
                ReportPropertyChanging("Dis");
                _Dis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Dis");
                OnDisChanged();
            }
        }
        private global::System.String _Dis;
        partial void OnDisChanging(global::System.String value);
        partial void OnDisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String FName
        {
            get
            {
                return _FName;
            }
            set
            {
                OnFNameChanging(value);
                ReportPropertyChanging("FName");
                _FName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FName");
                OnFNameChanged();
            }
        }
        private global::System.String _FName;
        partial void OnFNameChanging(global::System.String value);
        partial void OnFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String DBName
        {
            get
            {
                return _DBName;
            }
            set
            {
                OnDBNameChanging(value);
                ReportPropertyChanging("DBName");
                _DBName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DBName");
                OnDBNameChanged();
            }
        }
        private global::System.String _DBName;
        partial void OnDBNameChanging(global::System.String value);
        partial void OnDBNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                OnConditionChanging(value);
                ReportPropertyChanging("Condition");
                _Condition = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Condition");
                OnConditionChanged();
            }
        }
        private global::System.String _Condition;
        partial void OnConditionChanging(global::System.String value);
        partial void OnConditionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String FilterStr
        {
            get
            {
                return _FilterStr;
            }
            set
            {
                OnFilterStrChanging(value);
                ReportPropertyChanging("FilterStr");
                _FilterStr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FilterStr");
                OnFilterStrChanged();
            }
        }
        private global::System.String _FilterStr;
        partial void OnFilterStrChanging(global::System.String value);
        partial void OnFilterStrChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String AliasName
        {
            get
            {
                return _AliasName;
            }
            set
            {
                OnAliasNameChanging(value);
                ReportPropertyChanging("AliasName");
                _AliasName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AliasName");
                OnAliasNameChanged();
            }
        }
        private global::System.String _AliasName;
        partial void OnAliasNameChanging(global::System.String value);
        partial void OnAliasNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> BReport
        {
            get
            {
                return _BReport;
            }
            set
            {
                OnBReportChanging(value);
                ReportPropertyChanging("BReport");
                _BReport = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BReport");
                OnBReportChanged();
            }
        }
        private Nullable<global::System.Decimal> _BReport;
        partial void OnBReportChanging(Nullable<global::System.Decimal> value);
        partial void OnBReportChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> BPageheader
        {
            get
            {
                return _BPageheader;
            }
            set
            {
                OnBPageheaderChanging(value);
                ReportPropertyChanging("BPageheader");
                _BPageheader = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BPageheader");
                OnBPageheaderChanged();
            }
        }
        private Nullable<global::System.Decimal> _BPageheader;
        partial void OnBPageheaderChanging(Nullable<global::System.Decimal> value);
        partial void OnBPageheaderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Bheader
        {
            get
            {
                return _Bheader;
            }
            set
            {
                OnBheaderChanging(value);
                ReportPropertyChanging("Bheader");
                _Bheader = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Bheader");
                OnBheaderChanged();
            }
        }
        private Nullable<global::System.Decimal> _Bheader;
        partial void OnBheaderChanging(Nullable<global::System.Decimal> value);
        partial void OnBheaderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> BDetail
        {
            get
            {
                return _BDetail;
            }
            set
            {
                OnBDetailChanging(value);
                ReportPropertyChanging("BDetail");
                _BDetail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BDetail");
                OnBDetailChanged();
            }
        }
        private Nullable<global::System.Decimal> _BDetail;
        partial void OnBDetailChanging(Nullable<global::System.Decimal> value);
        partial void OnBDetailChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String PaperSize
        {
            get
            {
                return _PaperSize;
            }
            set
            {
                OnPaperSizeChanging(value);
                ReportPropertyChanging("PaperSize");
                _PaperSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PaperSize");
                OnPaperSizeChanged();
            }
        }
        private global::System.String _PaperSize;
        partial void OnPaperSizeChanging(global::System.String value);
        partial void OnPaperSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String Orientation
        {
            get
            {
                return _Orientation;
            }
            set
            {
                OnOrientationChanging(value);
                ReportPropertyChanging("Orientation");
                _Orientation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Orientation");
                OnOrientationChanged();
            }
        }
        private global::System.String _Orientation;
        partial void OnOrientationChanging(global::System.String value);
        partial void OnOrientationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Boolean> DDate
        {
            get
            {
                return _DDate;
            }
            set
            {
                OnDDateChanging(value);
                ReportPropertyChanging("DDate");
                _DDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DDate");
                OnDDateChanged();
            }
        }
        private Nullable<global::System.Boolean> _DDate;
        partial void OnDDateChanging(Nullable<global::System.Boolean> value);
        partial void OnDDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> DDateFCharSet
        {
            get
            {
                return _DDateFCharSet;
            }
            set
            {
                OnDDateFCharSetChanging(value);
                ReportPropertyChanging("DDateFCharSet");
                _DDateFCharSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DDateFCharSet");
                OnDDateFCharSetChanged();
            }
        }
        private Nullable<global::System.Decimal> _DDateFCharSet;
        partial void OnDDateFCharSetChanging(Nullable<global::System.Decimal> value);
        partial void OnDDateFCharSetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String DDateFName
        {
            get
            {
                return _DDateFName;
            }
            set
            {
                OnDDateFNameChanging(value);
                ReportPropertyChanging("DDateFName");
                _DDateFName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DDateFName");
                OnDDateFNameChanged();
            }
        }
        private global::System.String _DDateFName;
        partial void OnDDateFNameChanging(global::System.String value);
        partial void OnDDateFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> DDateFColor
        {
            get
            {
                return _DDateFColor;
            }
            set
            {
                OnDDateFColorChanging(value);
                ReportPropertyChanging("DDateFColor");
                _DDateFColor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DDateFColor");
                OnDDateFColorChanged();
            }
        }
        private Nullable<global::System.Decimal> _DDateFColor;
        partial void OnDDateFColorChanging(Nullable<global::System.Decimal> value);
        partial void OnDDateFColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> DDateFSize
        {
            get
            {
                return _DDateFSize;
            }
            set
            {
                OnDDateFSizeChanging(value);
                ReportPropertyChanging("DDateFSize");
                _DDateFSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DDateFSize");
                OnDDateFSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _DDateFSize;
        partial void OnDDateFSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnDDateFSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> DDateFStyle
        {
            get
            {
                return _DDateFStyle;
            }
            set
            {
                OnDDateFStyleChanging(value);
                ReportPropertyChanging("DDateFStyle");
                _DDateFStyle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DDateFStyle");
                OnDDateFStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _DDateFStyle;
        partial void OnDDateFStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnDDateFStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SortFCharSet
        {
            get
            {
                return _SortFCharSet;
            }
            set
            {
                OnSortFCharSetChanging(value);
                ReportPropertyChanging("SortFCharSet");
                _SortFCharSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortFCharSet");
                OnSortFCharSetChanged();
            }
        }
        private Nullable<global::System.Decimal> _SortFCharSet;
        partial void OnSortFCharSetChanging(Nullable<global::System.Decimal> value);
        partial void OnSortFCharSetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String SortFName
        {
            get
            {
                return _SortFName;
            }
            set
            {
                OnSortFNameChanging(value);
                ReportPropertyChanging("SortFName");
                _SortFName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortFName");
                OnSortFNameChanged();
            }
        }
        private global::System.String _SortFName;
        partial void OnSortFNameChanging(global::System.String value);
        partial void OnSortFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SortFColor
        {
            get
            {
                return _SortFColor;
            }
            set
            {
                OnSortFColorChanging(value);
                ReportPropertyChanging("SortFColor");
                _SortFColor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortFColor");
                OnSortFColorChanged();
            }
        }
        private Nullable<global::System.Decimal> _SortFColor;
        partial void OnSortFColorChanging(Nullable<global::System.Decimal> value);
        partial void OnSortFColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SortFSize
        {
            get
            {
                return _SortFSize;
            }
            set
            {
                OnSortFSizeChanging(value);
                ReportPropertyChanging("SortFSize");
                _SortFSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortFSize");
                OnSortFSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _SortFSize;
        partial void OnSortFSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnSortFSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> SortFStyle
        {
            get
            {
                return _SortFStyle;
            }
            set
            {
                OnSortFStyleChanging(value);
                ReportPropertyChanging("SortFStyle");
                _SortFStyle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortFStyle");
                OnSortFStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _SortFStyle;
        partial void OnSortFStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnSortFStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line2FCharSet
        {
            get
            {
                return _Line2FCharSet;
            }
            set
            {
                OnLine2FCharSetChanging(value);
                ReportPropertyChanging("Line2FCharSet");
                _Line2FCharSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line2FCharSet");
                OnLine2FCharSetChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line2FCharSet;
        partial void OnLine2FCharSetChanging(Nullable<global::System.Decimal> value);
        partial void OnLine2FCharSetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String Line2FName
        {
            get
            {
                return _Line2FName;
            }
            set
            {
                OnLine2FNameChanging(value);
                ReportPropertyChanging("Line2FName");
                _Line2FName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Line2FName");
                OnLine2FNameChanged();
            }
        }
        private global::System.String _Line2FName;
        partial void OnLine2FNameChanging(global::System.String value);
        partial void OnLine2FNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line2FColor
        {
            get
            {
                return _Line2FColor;
            }
            set
            {
                OnLine2FColorChanging(value);
                ReportPropertyChanging("Line2FColor");
                _Line2FColor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line2FColor");
                OnLine2FColorChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line2FColor;
        partial void OnLine2FColorChanging(Nullable<global::System.Decimal> value);
        partial void OnLine2FColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line2FSize
        {
            get
            {
                return _Line2FSize;
            }
            set
            {
                OnLine2FSizeChanging(value);
                ReportPropertyChanging("Line2FSize");
                _Line2FSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line2FSize");
                OnLine2FSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line2FSize;
        partial void OnLine2FSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnLine2FSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line2FStyle
        {
            get
            {
                return _Line2FStyle;
            }
            set
            {
                OnLine2FStyleChanging(value);
                ReportPropertyChanging("Line2FStyle");
                _Line2FStyle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line2FStyle");
                OnLine2FStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line2FStyle;
        partial void OnLine2FStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnLine2FStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line3FCharSet
        {
            get
            {
                return _Line3FCharSet;
            }
            set
            {
                OnLine3FCharSetChanging(value);
                ReportPropertyChanging("Line3FCharSet");
                _Line3FCharSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line3FCharSet");
                OnLine3FCharSetChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line3FCharSet;
        partial void OnLine3FCharSetChanging(Nullable<global::System.Decimal> value);
        partial void OnLine3FCharSetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public global::System.String Line3FName
        {
            get
            {
                return _Line3FName;
            }
            set
            {
                OnLine3FNameChanging(value);
                ReportPropertyChanging("Line3FName");
                _Line3FName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Line3FName");
                OnLine3FNameChanged();
            }
        }
        private global::System.String _Line3FName;
        partial void OnLine3FNameChanging(global::System.String value);
        partial void OnLine3FNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line3FColor
        {
            get
            {
                return _Line3FColor;
            }
            set
            {
                OnLine3FColorChanging(value);
                ReportPropertyChanging("Line3FColor");
                _Line3FColor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line3FColor");
                OnLine3FColorChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line3FColor;
        partial void OnLine3FColorChanging(Nullable<global::System.Decimal> value);
        partial void OnLine3FColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line3FSize
        {
            get
            {
                return _Line3FSize;
            }
            set
            {
                OnLine3FSizeChanging(value);
                ReportPropertyChanging("Line3FSize");
                _Line3FSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line3FSize");
                OnLine3FSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line3FSize;
        partial void OnLine3FSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnLine3FSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> Line3FStyle
        {
            get
            {
                return _Line3FStyle;
            }
            set
            {
                OnLine3FStyleChanging(value);
                ReportPropertyChanging("Line3FStyle");
                _Line3FStyle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Line3FStyle");
                OnLine3FStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _Line3FStyle;
        partial void OnLine3FStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnLine3FStyleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> RepFCharSet
        {
            get
            {
                return _RepFCharSet;
            }
            set
            {
                OnRepFCharSetChanging(value);
                ReportPropertyChanging("RepFCharSet");
                _RepFCharSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RepFCharSet");
                OnRepFCharSetChanged();
            }
        }
        private Nullable<global::System.Decimal> _RepFCharSet;
        partial void OnRepFCharSetChanging(Nullable<global::System.Decimal> value);
        partial void OnRepFCharSetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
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
                _RepFName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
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
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        public Nullable<global::System.Decimal> RepFColo
        {
            get
            {
                return _RepFColo;
            }
            set
            {
                OnRepFColoChanging(value);
                ReportPropertyChanging("RepFColo");
                _RepFColo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RepFColo");
                OnRepFColoChanged();
            }
        }
        private Nullable<global::System.Decimal> _RepFColo;
        partial void OnRepFColoChanging(Nullable<global::System.Decimal> value);
        partial void OnRepFColoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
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
                _RepFSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.ComponentModel.DisplayName]
        [global::System.ComponentModel.Browsable(true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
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
                _RepFStyle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RepFStyle");
                OnRepFStyleChanged();
            }
        }
        private Nullable<global::System.Decimal> _RepFStyle;
        partial void OnRepFStyleChanging(Nullable<global::System.Decimal> value);
        partial void OnRepFStyleChanged();

    }

}
