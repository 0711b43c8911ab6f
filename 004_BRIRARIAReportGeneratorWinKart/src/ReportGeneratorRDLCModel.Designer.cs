#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    #region RepFlds
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="RepFlds")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName()]
    public partial class RepFlds : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.Decimal RepCode
        {
            get
            {
                return _RepCode;
            }
            set
            {
                if (_RepCode != value)
                {
                    OnRepCodeChanging(value);
                    ReportPropertyChanging("RepCode");
                    _RepCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RepCode");
                    OnRepCodeChanged();
                }
            }
        }
        private global::System.Decimal _RepCode;
        partial void OnRepCodeChanging(global::System.Decimal value);
        partial void OnRepCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String AliasName
        {
            get
            {
                return _AliasName;
            }
            set
            {
                if (_AliasName != value)
                {
                    OnAliasNameChanging(value);
                    ReportPropertyChanging("AliasName");
                    _AliasName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("AliasName");
                    OnAliasNameChanged();
                }
            }
        }
        private global::System.String _AliasName;
        partial void OnAliasNameChanging(global::System.String value);
        partial void OnAliasNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String FName
        {
            get
            {
                return _FName;
            }
            set
            {
                if (_FName != value)
                {
                    OnFNameChanging(value);
                    ReportPropertyChanging("FName");
                    _FName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FName");
                    OnFNameChanged();
                }
            }
        }
        private global::System.String _FName;
        partial void OnFNameChanging(global::System.String value);
        partial void OnFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> ColNum
        {
            get
            {
                return _ColNum;
            }
            set
            {
                OnColNumChanging(value);
                ReportPropertyChanging("ColNum");
                _ColNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ColNum");
                OnColNumChanged();
            }
        }
        private Nullable<global::System.Decimal> _ColNum;
        partial void OnColNumChanging(Nullable<global::System.Decimal> value);
        partial void OnColNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String FTName
        {
            get
            {
                return _FTName;
            }
            set
            {
                OnFTNameChanging(value);
                ReportPropertyChanging("FTName");
                _FTName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FTName");
                OnFTNameChanged();
            }
        }
        private global::System.String _FTName;
        partial void OnFTNameChanging(global::System.String value);
        partial void OnFTNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> FSize
        {
            get
            {
                return _FSize;
            }
            set
            {
                OnFSizeChanging(value);
                ReportPropertyChanging("FSize");
                _FSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FSize");
                OnFSizeChanged();
            }
        }
        private Nullable<global::System.Decimal> _FSize;
        partial void OnFSizeChanging(Nullable<global::System.Decimal> value);
        partial void OnFSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> FieldType
        {
            get
            {
                return _FieldType;
            }
            set
            {
                OnFieldTypeChanging(value);
                ReportPropertyChanging("FieldType");
                _FieldType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FieldType");
                OnFieldTypeChanged();
            }
        }
        private Nullable<global::System.Decimal> _FieldType;
        partial void OnFieldTypeChanging(Nullable<global::System.Decimal> value);
        partial void OnFieldTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> FJust
        {
            get
            {
                return _FJust;
            }
            set
            {
                OnFJustChanging(value);
                ReportPropertyChanging("FJust");
                _FJust = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FJust");
                OnFJustChanged();
            }
        }
        private Nullable<global::System.Decimal> _FJust;
        partial void OnFJustChanging(Nullable<global::System.Decimal> value);
        partial void OnFJustChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> FTJust
        {
            get
            {
                return _FTJust;
            }
            set
            {
                OnFTJustChanging(value);
                ReportPropertyChanging("FTJust");
                _FTJust = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FTJust");
                OnFTJustChanged();
            }
        }
        private Nullable<global::System.Decimal> _FTJust;
        partial void OnFTJustChanging(Nullable<global::System.Decimal> value);
        partial void OnFTJustChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> Tartib
        {
            get
            {
                return _Tartib;
            }
            set
            {
                OnTartibChanging(value);
                ReportPropertyChanging("Tartib");
                _Tartib = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Tartib");
                OnTartibChanged();
            }
        }
        private Nullable<global::System.Decimal> _Tartib;
        partial void OnTartibChanging(Nullable<global::System.Decimal> value);
        partial void OnTartibChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> Frame
        {
            get
            {
                return _Frame;
            }
            set
            {
                OnFrameChanging(value);
                ReportPropertyChanging("Frame");
                _Frame = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Frame");
                OnFrameChanged();
            }
        }
        private Nullable<global::System.Decimal> _Frame;
        partial void OnFrameChanging(Nullable<global::System.Decimal> value);
        partial void OnFrameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> TFrame
        {
            get
            {
                return _TFrame;
            }
            set
            {
                OnTFrameChanging(value);
                ReportPropertyChanging("TFrame");
                _TFrame = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TFrame");
                OnTFrameChanged();
            }
        }
        private Nullable<global::System.Decimal> _TFrame;
        partial void OnTFrameChanging(Nullable<global::System.Decimal> value);
        partial void OnTFrameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String LKeyField
        {
            get
            {
                return _LKeyField;
            }
            set
            {
                OnLKeyFieldChanging(value);
                ReportPropertyChanging("LKeyField");
                _LKeyField = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LKeyField");
                OnLKeyFieldChanged();
            }
        }
        private global::System.String _LKeyField;
        partial void OnLKeyFieldChanging(global::System.String value);
        partial void OnLKeyFieldChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String LResField
        {
            get
            {
                return _LResField;
            }
            set
            {
                OnLResFieldChanging(value);
                ReportPropertyChanging("LResField");
                _LResField = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LResField");
                OnLResFieldChanged();
            }
        }
        private global::System.String _LResField;
        partial void OnLResFieldChanging(global::System.String value);
        partial void OnLResFieldChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String KeyField
        {
            get
            {
                return _KeyField;
            }
            set
            {
                OnKeyFieldChanging(value);
                ReportPropertyChanging("KeyField");
                _KeyField = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("KeyField");
                OnKeyFieldChanged();
            }
        }
        private global::System.String _KeyField;
        partial void OnKeyFieldChanging(global::System.String value);
        partial void OnKeyFieldChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String GetText
        {
            get
            {
                return _GetText;
            }
            set
            {
                OnGetTextChanging(value);
                ReportPropertyChanging("GetText");
                _GetText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GetText");
                OnGetTextChanged();
            }
        }
        private global::System.String _GetText;
        partial void OnGetTextChanging(global::System.String value);
        partial void OnGetTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Boolean> IsSum
        {
            get
            {
                return _IsSum;
            }
            set
            {
                OnIsSumChanging(value);
                ReportPropertyChanging("IsSum");
                _IsSum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSum");
                OnIsSumChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSum;
        partial void OnIsSumChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> SumFunc
        {
            get
            {
                return _SumFunc;
            }
            set
            {
                OnSumFuncChanging(value);
                ReportPropertyChanging("SumFunc");
                _SumFunc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SumFunc");
                OnSumFuncChanged();
            }
        }
        private Nullable<global::System.Decimal> _SumFunc;
        partial void OnSumFuncChanging(Nullable<global::System.Decimal> value);
        partial void OnSumFuncChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String FMem
        {
            get
            {
                return _FMem;
            }
            set
            {
                OnFMemChanging(value);
                ReportPropertyChanging("FMem");
                _FMem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FMem");
                OnFMemChanged();
            }
        }
        private global::System.String _FMem;
        partial void OnFMemChanging(global::System.String value);
        partial void OnFMemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.String LDataSet
        {
            get
            {
                return _LDataSet;
            }
            set
            {
                OnLDataSetChanging(value);
                ReportPropertyChanging("LDataSet");
                _LDataSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LDataSet");
                OnLDataSetChanged();
            }
        }
        private global::System.String _LDataSet;
        partial void OnLDataSetChanging(global::System.String value);
        partial void OnLDataSetChanged();

        #endregion
    
    }

    #endregion

    #region RepGrTit
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="RepGrTit")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayName()]
    public partial class RepGrTit : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.Decimal RepCode
        {
            get
            {
                return _RepCode;
            }
            set
            {
                if (_RepCode != value)
                {
                    OnRepCodeChanging(value);
                    ReportPropertyChanging("RepCode");
                    _RepCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RepCode");
                    OnRepCodeChanged();
                }
            }
        }
        private global::System.Decimal _RepCode;
        partial void OnRepCodeChanging(global::System.Decimal value);
        partial void OnRepCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public global::System.Decimal BeginCol
        {
            get
            {
                return _BeginCol;
            }
            set
            {
                if (_BeginCol != value)
                {
                    OnBeginColChanging(value);
                    ReportPropertyChanging("BeginCol");
                    _BeginCol = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BeginCol");
                    OnBeginColChanged();
                }
            }
        }
        private global::System.Decimal _BeginCol;
        partial void OnBeginColChanging(global::System.Decimal value);
        partial void OnBeginColChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> EndCol
        {
            get
            {
                return _EndCol;
            }
            set
            {
                OnEndColChanging(value);
                ReportPropertyChanging("EndCol");
                _EndCol = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndCol");
                OnEndColChanged();
            }
        }
        private Nullable<global::System.Decimal> _EndCol;
        partial void OnEndColChanging(Nullable<global::System.Decimal> value);
        partial void OnEndColChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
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
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> FJust
        {
            get
            {
                return _FJust;
            }
            set
            {
                OnFJustChanging(value);
                ReportPropertyChanging("FJust");
                _FJust = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FJust");
                OnFJustChanged();
            }
        }
        private Nullable<global::System.Decimal> _FJust;
        partial void OnFJustChanging(Nullable<global::System.Decimal> value);
        partial void OnFJustChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsSystemProperty=true,IsBrowsable=true)]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DisplayName()]
        [global::System.ComponentModel.Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        public Nullable<global::System.Decimal> Frame
        {
            get
            {
                return _Frame;
            }
            set
            {
                OnFrameChanging(value);
                ReportPropertyChanging("Frame");
                _Frame = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Frame");
                OnFrameChanged();
            }
        }
        private Nullable<global::System.Decimal> _Frame;
        partial void OnFrameChanging(Nullable<global::System.Decimal> value);
        partial void OnFrameChanged();

        #endregion
    
    }

    #endregion

}
