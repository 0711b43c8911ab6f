/*
 * Describes one personnel mission request sheet in the same shape as the leave request sheet, as
 * an EntityObject made only of auto-implemented properties. Attributes drive its report behavior:
 * DisplayName supplies the Persian column caption, Sortable(true) is on every property, and the
 * ReportGenerator flags set browsability and system status per column. Requester details, the
 * mission period, approval details and status are all stored flat on the sheet. A single
 * WebPageLog reference ties the sheet to its action log, and DataContract IsReference keeps that
 * object shared when the sheet is serialized.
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
    /// برگه های درخواست ماموریت پرسنل
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("برگه های درخواست ماموریت پرسنل")]
    public class EntityZone38 : EntityObject
    {
        /// <summary>
        /// Row identifier. It is the only property in this class whose ReportGenerator flags are
        /// both false. The ComponentModel Browsable(true) attribute is separate from those flags
        /// and still exposes it to property grids.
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
        /// Mission request sheet number, distinct from the ID row key. Unlike most properties here,
        /// its name has no Web prefix, so anything that refers to it by name must use it as
        /// spelled.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره برگه درخواست ماموریت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal AskMissionWebPageNo
        {
            get;
            set;
        }
    
        /// <summary>
        /// Personnel number of the requester, kept as text. A text sort orders by characters, so
        /// "100" lands before "99".
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره پرسنلی درخواست دهنده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionPerno
        {
            get;
            set;
        }
    
        /// <summary>
        /// Requester's first name. It and the last name below are stored on the sheet itself rather
        /// than reached through another entity.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("نام درخواست دهنده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionEmployeeFirstName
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
        public string WebAskMissionEmployeeLastName
        {
            get;
            set;
        }
    
        /// <summary>
        /// Mission start date, a string. The start time is held separately in the next property,
        /// and neither is parsed or validated in this class.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ شروع")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionBeginDate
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
        public string WebAskMissionBeginTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// End date and end time pair with the start values. Nothing here requires the end to come
        /// after the start.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ خاتمه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionEndDate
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
        public string WebAskMissionEndTime
        {
            get;
            set;
        }
    
        /// <summary>
        /// Mission code as a Decimal. What each code means is not defined in this class.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("کد ماموریت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebAskMissionType
        {
            get;
            set;
        }
    
        /// <summary>
        /// Request date, captioned "request date". The leave sheet keeps the same value under a
        /// RecDate name, so the two classes differ here when matched property by property.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ درخواست")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionIssueDate
        {
            get;
            set;
        }
    
        /// <summary>
        /// Flag captioned "transferred?". A non-nullable bool, so it reads false until something
        /// assigns true.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("انتقال داده شده؟")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Boolean WebAskMissionIsTransfer
        {
            get;
            set;
        }
    
        /// <summary>
        /// Notes entered by the user, separate from WebAskMissionDescript below, which holds the
        /// general description.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("توضیحات کاربر")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionUserDescription
        {
            get;
            set;
        }
    
        /// <summary>
        /// Status code. Like ID and the plain status further down, it has ReportGenerator
        /// IsBrowsable false.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("کد وضعیت")]
        [ReportGenerator(IsBrowsable = false, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebAskMissionStatusCode
        {
            get;
            set;
        }
    
        /// <summary>
        /// Date of the last change to the sheet, kept as a string with the other dates.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ آخرین تغییرات")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionLastChangeDate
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
        public string WebAskMissionDescript
        {
            get;
            set;
        }
    
        /// <summary>
        /// Approver's personnel number as text. The approver's first and last names are stored in
        /// the two following properties.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره پرسنلی تایید کننده")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebAskMissionApprovedBy
        {
            get;
            set;
        }
    
        /// <summary>
        /// Status value, a Decimal held alongside the status code with the same ReportGenerator
        /// settings.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("وضعیت")]
        [ReportGenerator(IsBrowsable = false, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebAskMissionStatus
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
        public string WebAskMissionApprovedFirstName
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
        public string WebAskMissionApprovedLastName
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the WebPageLog object for this sheet, carrying the same attributes as the
        /// scalar columns. With IsReference serialization, one log object reached from several
        /// sheets is emitted once.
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
