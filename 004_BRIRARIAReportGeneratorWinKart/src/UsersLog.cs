/*
 * Declares the Entity Framework entity bound to the UsersLog type of DorvavelModel. It is keyed by
 * three non-null strings, Code, Begindate and BeginTime, and has optional EndDate and EndTime
 * strings. The setters use the same hook and notification order as Users. The three key setters
 * act only when the value changes, and SetValidValue rejects null for them. Because the key
 * includes the start date and time, one Code can appear in many rows as long as each has a
 * different start.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="UsersLog")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public partial class UsersLog : EntityObject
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
                // Code alone is not unique here; only the triple with Begindate and BeginTime
                // identifies a row.
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // Null throws ConstraintException, the same as for Code in Users.
                    _Code = StructuralObject.SetValidValue(value, false, "Code");
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                // Unlike Begindate in Users, this is a key part, so the guard and the non-null
                // rule both apply.
                if (_Begindate != value)
                {
                    OnBegindateChanging(value);
                    ReportPropertyChanging("Begindate");
                    // Kept as text, with no date parsing. Rows are therefore keyed on the exact
                    // string, not on the calendar day it names.
                    _Begindate = StructuralObject.SetValidValue(value, false, "Begindate");
                    ReportPropertyChanged("Begindate");
                    OnBegindateChanged();
                }
            }
        }
        private global::System.String _Begindate;
        partial void OnBegindateChanging(global::System.String value);
        partial void OnBegindateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                if (_BeginTime != value)
                {
                    OnBeginTimeChanging(value);
                    ReportPropertyChanging("BeginTime");
                    // The time is compared as a string, so "9:05" and "09:05" count as different
                    // values and produce different keys.
                    _BeginTime = StructuralObject.SetValidValue(value, false, "BeginTime");
                    ReportPropertyChanged("BeginTime");
                    OnBeginTimeChanged();
                }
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
                // Nullable, so a row can be created with only its start set and its end filled in
                // later.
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
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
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
                // Set independently of EndDate; either one may be null while the other holds a
                // value.
                _EndTime = StructuralObject.SetValidValue(value, true, "EndTime");
                ReportPropertyChanged("EndTime");
                OnEndTimeChanged();
            }
        }
        private global::System.String _EndTime;
        partial void OnEndTimeChanging(global::System.String value);
        partial void OnEndTimeChanged();

        #endregion
    }
}
