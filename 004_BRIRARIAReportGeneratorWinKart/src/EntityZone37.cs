/*
 * Describes one personnel leave request sheet as an Entity Framework EntityObject whose properties
 * hold the values the report generator turns into columns. Every property is an auto-implemented
 * get/set pair with no logic, so the class only carries data. It raises no change reports of its
 * own, and its meaning comes entirely from attributes. DisplayName gives each column its Persian
 * caption, Sortable(true) marks every column sortable, and the ReportGenerator flags IsBrowsable
 * and IsSystemProperty set how the generator treats each one. Each sheet also points to one
 * WebPageLog object, and DataContract with IsReference true makes DataContractSerializer keep that
 * link as a shared reference.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using CustomAttribute = BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// برگه های درخواست مرخصی پرسنل
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("برگه های درخواست مرخصی پرسنل")]
    public class EntityZone37 : EntityObject
    {
        /// <summary>
        /// Row identifier. ReportGenerator marks it with IsBrowsable false and IsSystemProperty
        /// false, and it is the only property in the class with that pair. Browsable(true) comes
        /// from System.ComponentModel and is a separate flag, so component-model tools such as
        /// property grids still list it.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [ReportGenerator(IsBrowsable = false, IsSystemProperty = false)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [DisplayName("شناسه")]
        [Browsable(true)]
        public global::System.Decimal ID
        {
            get;
            set;
        }


        /// <summary>
        /// Sheet number of the leave request. It is separate from ID: ID is the row key, while this
        /// is the browsable number captioned as the leave request sheet number.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره برگه درخواست مرخصی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal AskAbsenceWebPageNo
        {
            get;
            set;
        }
    
        /// <summary>
        /// Requester's personnel number, stored as a string rather than a number. Sorting this
        /// column by string comparison therefore orders by characters, so "100" comes before "99".
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره پرسنلی درخواست دهنده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsencePerno
        {
            get;
            set;
        }
    
        /// <summary>
        /// Requester's first name, held directly on the sheet next to the personnel number, so a
        /// report can show it without reading another entity.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("نام درخواست دهنده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceEmployeeFirstName
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("نام خانوادگی درخواست دهنده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceEmployeeLastName
        {
            get;
            set;
        }
    
        /// <summary>
        /// Leave start date as a string. Date and time are split across this property and the start
        /// time below. Nothing here enforces a format, so whatever value is assigned is stored
        /// unchanged.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ شروع")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceBeginDate
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("زمان شروع")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceBeginTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// The end date and end time mirror the start pair. The class does not check that the end
        /// falls after the start.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ خاتمه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceEndDate
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("زمان خاتمه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceEndTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// Leave code, a Decimal whose meaning is not defined in this class. The caption calls it a
        /// code, not a name.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("کد مرخصی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebAskAbsenceType
        {
            get;
            set;
        }
    
        /// <summary>
        /// Date the request was made, captioned "request date". It is distinct from the last-change
        /// date further down.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ درخواست")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceRecDate
        {
            get;
            set;
        }
    
        /// <summary>
        /// Flag captioned "transferred?". As a non-nullable bool it is false on a newly created
        /// instance until it is set.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("انتقال داده شده؟")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Boolean WebAskAbsenceIsTransfer
        {
            get;
            set;
        }
    
        /// <summary>
        /// Notes typed by the user. They are kept apart from WebAskAbsenceDescript further down,
        /// which carries the general description caption.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("توضیحات کاربر")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceUserDescription
        {
            get;
            set;
        }
    
        /// <summary>
        /// Status code. It is one of three properties here with ReportGenerator IsBrowsable false,
        /// together with ID and the plain status below.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("کد وضعیت")]
        [ReportGenerator(IsBrowsable = false, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebAskAbsenceStatusCode
        {
            get;
            set;
        }
    
        /// <summary>
        /// Date of the most recent change to the sheet, stored as a string like every other date in
        /// the class.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ آخرین تغییرات")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceLastChangeDate
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("توضیحات")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceDescript
        {
            get;
            set;
        }
    
        /// <summary>
        /// Personnel number of the approver, a string like the requester's. The approver's first
        /// and last names follow in the last two scalar properties.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره پرسنلی تایید کننده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceApprovedBy
        {
            get;
            set;
        }
    
        /// <summary>
        /// Status value, a Decimal kept alongside the status code above. Both carry the same
        /// ReportGenerator flags.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("وضعیت")]
        [ReportGenerator(IsBrowsable = false, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebAskAbsenceStatus
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("نام تایید کننده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceApprovedFirstName
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("نام خانوادگی تایید کننده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskAbsenceApprovedLastName
        {
            get;
            set;
        }

        /// <summary>
        /// Link to the WebPageLog object captioned as the action log on request sheets. It holds an
        /// object rather than an ID, yet carries the same attribute set as the scalar columns.
        /// Because of DataContract IsReference, a log object shared by several sheets is written
        /// once and referenced elsewhere.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("گزارش عملکرد بر روی برگه های درخواست")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::BRIRARIA.ReportGenerator.WinKart.WebPageLog WebPageLog
        {
            get;
            set;
        }
    }
}
