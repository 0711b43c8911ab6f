/*
 * Defines an Entity Framework entity, derived from EntityObject, that stores one overtime-permit
 * request record. The record holds a request-sheet number, the requester's personnel number and
 * names, begin and end dates and times as strings, a request date, a transfer flag, user and admin
 * remarks, a status code and status, the approver's number and names, and a linked WebPageLog.
 * Each property is an auto-implemented accessor. Each has the same attribute stack: EDM mapping as
 * a non-nullable key, DataMember, a ReportGenerator flag pair, Sortable and a display label. The
 * type performs no checks, so a begin later than its end, or empty strings, are stored as given.
 */
using System;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace BRIRARIA.ReportGenerator.WinKart
{
/// <summary>
/// With IsReference set, DataContractSerializer serializes each instance once and refers back to it
/// afterwards. A shared WebPageLog therefore keeps one identity across the graph. Serializable
/// additionally allows field-based formatters.
/// </summary>
[DataContract(IsReference = true)]
[Serializable()]
[DisplayName("برگه های درخواست مجوز اضافه کار")]
public class EntityZone40 : EntityObject
{
    

    /// <summary>
    /// ID is the only property in this class with IsSystemProperty false, and it is also hidden by
    /// the ReportGenerator IsBrowsable flag. Browsable(true) is a separate component-model setting
    /// and stays true.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = false, IsBrowsable = false)]
    [Sortable(true)]
    [DisplayName("شناسه")]
    [Browsable(true)]
    public decimal ID
    {
        // Auto-implemented accessors store the value directly, with no validation and no change
        // notification through EntityObject. A new instance starts at 0.
        get;set;
    }

    
    /// <summary>
    /// The sheet number is a decimal held separately from ID. Nothing here links or compares the
    /// two values.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("شماره برگه درخواست مجوز اضافه کاری")]
    [Browsable(true)]
    public decimal ExtraWorkWebPageNo
    {
        get;set;
    }

    
    /// <summary>
    /// Every property is flagged EntityKeyProperty and IsNullable false. The accessors enforce
    /// neither rule, so each string is null until assigned.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("شماره پرسنلی درخواست دهنده")]
    [Browsable(true)]
    public string WebExtraWorkPerno
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام درخواست دهنده")]
    [Browsable(true)]
    public string WebExtraWorkEmployeeFirstName
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام خانوادگی درخواست دهنده")]
    [Browsable(true)]
    public string WebExtraWorkEmployeeLastName
    {
        get;set;
    }

    
    /// <summary>
    /// Begin and end are each split into a date string and a time string. Nothing here parses them
    /// or checks that the begin comes before the end.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("تاریخ شروع")]
    [Browsable(true)]
    public string WebExtraWorkBeginDate
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("زمان شروع")]
    [Browsable(true)]
    public string WebExtraWorkBeginTime
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("تاریخ خاتمه")]
    [Browsable(true)]
    public string WebExtraWorkEndDate
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("زمان خاتمه")]
    [Browsable(true)]
    public string WebExtraWorkEndTime
    {
        get;set;
    }

    
    /// <summary>
    /// Only a request date is kept, with no separate request time.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("تاریخ درخواست")]
    [Browsable(true)]
    public string WebExtraWorkRequestDate
    {
        get;set;
    }

    
    /// <summary>
    /// As a non-nullable bool, the transfer flag reads false on a new instance.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("انتقال داده شده؟")]
    [Browsable(true)]
    public bool WebExtraWorkIsTransfer
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("توضیحات کاربر")]
    [Browsable(true)]
    public string WebExtraWorkUserDescription
    {
        get;set;
    }

    
    /// <summary>
    /// The status code sets ReportGenerator IsBrowsable false while Browsable stays true.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = false)]
    [Sortable(true)]
    [DisplayName("کد وضعیت")]
    [Browsable(true)]
    public decimal WebExtraWorkStatusCode
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("تاریخ آخرین تغییرات")]
    [Browsable(true)]
    public string WebExtraWorkLastChangeDate
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("توضیحات مدیر")]
    [Browsable(true)]
    public string WebExtraWorkAdminDescription
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("شماره پرسنلی تایید کننده")]
    [Browsable(true)]
    public string WebExtraWorkApprovedBy
    {
        get;set;
    }

    
    /// <summary>
    /// This status value carries the same ReportGenerator flags as the status code,
    /// IsSystemProperty true and IsBrowsable false. Both status columns are therefore hidden by
    /// that flag. Its value reads 0 until set.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = false)]
    [Sortable(true)]
    [DisplayName("وضعیت")]
    [Browsable(true)]
    public decimal WebExtraWorkStatus
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام تایید کننده")]
    [Browsable(true)]
    public string WebExtraWorkApprovedFirstName
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام خانوادگی تایید کننده")]
    [Browsable(true)]
    public string WebExtraWorkApprovedLastName
    {
        get;set;
    }

    
    /// <summary>
    /// This is an object reference to a WebPageLog, not a scalar, and it stays null until assigned.
    /// Through DataContract reference tracking, one log object shared by several records serializes
    /// once.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("گزارش عملکرد بر روی برگه های درخواست")]
    [Browsable(true)]
    public WebPageLog WebPageLog
    {
        get;set;
    }
}

}
