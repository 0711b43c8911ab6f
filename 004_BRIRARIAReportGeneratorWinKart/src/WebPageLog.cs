/*
 * Describes one entry of the action log on request sheets, the entity that both request-sheet
 * classes point to through their WebPageLog property. It is an attribute-decorated EntityObject of
 * auto-implemented properties and holds no reference back to any sheet. Each entry records a
 * request id, a sheet type code, a sheet number, the registration date, and the personnel number
 * and name tied to the entry.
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
    /// گزارش عملکرد بر روی برگه های درخواست
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("گزارش عملکرد بر روی برگه های درخواست")]
    public class WebPageLog : EntityObject
    {
        /// <summary>
        /// Row identifier. Like the sheet IDs, its ReportGenerator flags are both false, while the
        /// ComponentModel Browsable(true) flag still exposes it.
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
        /// Request code as a Decimal, captioned "request code". It is the only value here besides
        /// the sheet number that identifies which request the entry concerns.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("کد درخواست")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebPageLogRequestId
        {
            get;
            set;
        }
    
        /// <summary>
        /// Decimal code captioned "request sheet type". It identifies the kind of sheet the entry
        /// belongs to, and its values are not defined in this class.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("نوع برگه درخواست")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebPageLogType
        {
            get;
            set;
        }
    
        /// <summary>
        /// Registration date of the log entry, stored as a string like the dates on the sheets.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("تاریخ ثبت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebPageLogRegisterDate
        {
            get;
            set;
        }
    
        /// <summary>
        /// Personnel number for the entry, kept as text, so text sorting puts "100" before "99".
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره پرسنلی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebPageLogPerno
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("نام")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebPageLogFirstName
        {
            get;
            set;
        }
    
        [CustomAttribute.Sortable(true)]
        [DisplayName("نام خانوادگی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebPageLogLastName
        {
            get;
            set;
        }
    
        /// <summary>
        /// Sheet number the entry refers to, a Decimal like AskAbsenceWebPageNo and
        /// AskMissionWebPageNo on the sheets.
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("شماره برگه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public global::System.Decimal WebPageLogPageNo
        {
            get;
            set;
        }
    
        /// <summary>
        /// Free-text comment on the entry, captioned "description".
        /// </summary>
        [CustomAttribute.Sortable(true)]
        [DisplayName("توضیحات")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Browsable(true)]
        public string WebPageLogComment
        {
            get;
            set;
        }
    }
}
