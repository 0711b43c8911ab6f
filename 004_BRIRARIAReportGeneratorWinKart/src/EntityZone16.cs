/*
 * Carries one daily timed row per person for reporting as an Entity Framework entity with a
 * four-part key. The key parts are the personnel number, the begin date, the begin time and the
 * calculation date, all strings. An end date, an end time, a duration, a sheet code number and a
 * type number complete the row alongside the person's names. Each property wraps one private
 * field: the four key setters write only on a changed value, and the rest overwrite. Every member
 * from the begin date onward is a DataMember, so a data-contract serializer sends the schedule and
 * the numbers but not the personnel number or the names.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("ماموریتهای پرسنل - روزانه...")]
    public class EntityZone16 : EntityObject
    {
        #region Primitive Properties
    
        ///<summary>
        /// There are no comments for PersonPERNO in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("شماره پرسنلي")]
        public string PersonPERNO
        {
            // The getter returns null until the personnel number is assigned.
            get
            {
                return _PersonPERNO;
            }
            set
            {
                // This key setter writes only on an ordinal string difference, so reassigning the
                // same number leaves the field as it was.
                if (_PersonPERNO != value)
                {
                    _PersonPERNO = value;
                }
            }
        }
        private string _PersonPERNO;
    
        ///<summary>
        /// There are no comments for PERSONFIRSTNAME in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نام")]
        public string PERSONFIRSTNAME
        {
            get
            {
                return _PERSONFIRSTNAME;
            }
            set
            {
                // The value is stored as given, with no validation.
                _PERSONFIRSTNAME = value;
            }
        }
        private string _PERSONFIRSTNAME;
    
        ///<summary>
        /// There are no comments for PERSONLASTNAME in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نام خانوادگي")]
        public string PERSONLASTNAME
        {
            get
            {
                return _PERSONLASTNAME;
            }
            set
            {
                // This setter is unconditional, unlike the four key setters.
                _PERSONLASTNAME = value;
            }
        }
        private string _PERSONLASTNAME;
    
        ///<summary>
        /// There are no comments for TimeTabBEGINDATE in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تاريخ شروع")]
        public string TimeTabBEGINDATE
        {
            // The begin date is read back exactly as written, since it is held as text.
            get
            {
                return _TimeTabBEGINDATE;
            }
            set
            {
                // This guard compares text, not dates, so "2020-01-05" and "2020-1-5" are
                // different keys and the second would be written.
                if (_TimeTabBEGINDATE != value)
                {
                    _TimeTabBEGINDATE = value;
                }
            }
        }
        private string _TimeTabBEGINDATE;
    
        ///<summary>
        /// There are no comments for TimeTabENDDATE in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تاريخ خاتمه")]
        public string TimeTabENDDATE
        {
            get
            {
                return _TimeTabENDDATE;
            }
            set
            {
                // The end date is not checked against TimeTabBEGINDATE, so an end before the begin
                // is stored as it is.
                _TimeTabENDDATE = value;
            }
        }
        private string _TimeTabENDDATE;
    
        ///<summary>
        /// There are no comments for TimeTabBeginTime in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("زمان شروع")]
        public string TimeTabBeginTime
        {
            get
            {
                return _TimeTabBeginTime;
            }
            set
            {
                // This key part is text, so "08:00" and "8:00" are unequal and both would be
                // written as changes.
                if (_TimeTabBeginTime != value)
                {
                    _TimeTabBeginTime = value;
                }
            }
        }
        private string _TimeTabBeginTime;
    
        ///<summary>
        /// There are no comments for TimeTabEndTime in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("زمان خاتمه")]
        public string TimeTabEndTime
        {
            get
            {
                return _TimeTabEndTime;
            }
            set
            {
                // Nothing compares the end time with TimeTabBeginTime, and null or empty is kept
                // as given.
                _TimeTabEndTime = value;
            }
        }
        private string _TimeTabEndTime;
    
        ///<summary>
        /// There are no comments for TimeTabCALCDATE in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("تاريخ محاسبه")]
        public string TimeTabCALCDATE
        {
            get
            {
                return _TimeTabCALCDATE;
            }
            set
            {
                // This is the fourth key part. Two rows with the same person, begin date and begin
                // time are told apart only by this string.
                if (_TimeTabCALCDATE != value)
                {
                    _TimeTabCALCDATE = value;
                }
            }
        }
        /// <summary>
        /// This field starts as null on a new instance, even though the key attribute marks it
        /// non-nullable.
        /// </summary>
        private string _TimeTabCALCDATE;
    
        ///<summary>
        /// There are no comments for TimeTabDuration in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("طول مدت")]
        public Nullable<decimal> TimeTabDuration
        {
            get
            {
                // The duration is stored on its own. Nothing recomputes it from the begin and end
                // values, so changing TimeTabEndTime leaves it as it was.
                return _TimeTabDuration;
            }
            set
            {
                // Null means unset and 0 is an explicit zero; negatives are accepted as given.
                _TimeTabDuration = value;
            }
        }
        private Nullable<decimal> _TimeTabDuration;
    
        ///<summary>
        /// There are no comments for TimeTabMAMURIATSHEETCODE in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("شماره برگه ماموريت")]
        public Nullable<decimal> TimeTabMAMURIATSHEETCODE
        {
            get
            {
                return _TimeTabMAMURIATSHEETCODE;
            }
            set
            {
                // This value is held as a nullable decimal, so a number such as 1205 is stored,
                // and null clears it.
                _TimeTabMAMURIATSHEETCODE = value;
            }
        }
        private Nullable<decimal> _TimeTabMAMURIATSHEETCODE;
    
        ///<summary>
        /// There are no comments for MamTypeNameDaily in the schema.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        [DisplayName("نوع ماموريت")]
        public Nullable<decimal> MamTypeNameDaily
        {
            get
            {
                return _MamTypeNameDaily;
            }
            set
            {
                // This member holds a nullable decimal, not a string, so only a number or null can
                // be stored here.
                _MamTypeNameDaily = value;
            }
        }
        private Nullable<decimal> _MamTypeNameDaily;

        #endregion
    }
    
}
