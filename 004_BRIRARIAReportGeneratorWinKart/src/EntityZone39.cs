/*
 * Defines an Entity Framework entity, derived from EntityObject, that stores one entry-and-exit
 * request record. The record holds the requester's personnel number and names, separate date and
 * time strings for the event and the request, an event type, a transfer flag, user and admin
 * remarks, two status values, the approver's number and names, and a linked WebPageLog. Every
 * property carries the same stack of attributes: EDM mapping as a non-nullable key property, a
 * DataMember for contract serialization, a ReportGenerator flag pair, a Sortable flag and a
 * display label. The class has no logic beyond storage. Columns differ only in type, label and
 * ReportGenerator flags.
 */
using System;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace BRIRARIA.ReportGenerator.WinKart
{
/// <summary>
/// IsReference makes DataContractSerializer write each instance once and emit references for
/// repeats. An object reached twice, such as a shared WebPageLog, keeps its identity and a cycle
/// does not recurse. Serializable also lets field-based formatters handle the type.
/// </summary>
[DataContract(IsReference = true)]
[Serializable()]
[DisplayName("برگه های درخواست ورود و خروج")]
public class EntityZone39 : EntityObject
{
    

    /// <summary>
    /// ID is the only property in this class with both ReportGenerator flags false. Browsable(true)
    /// still exposes it to component-model browsers, since the two browsable settings are separate
    /// attributes.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = false, IsBrowsable = false)]
    [Sortable(true)]
    [DisplayName("شناسه")]
    [Browsable(true)]
    public decimal ID
    {
        // Like every accessor in this class, it stores the value directly, with no validation and
        // no change notification through the EntityObject base. A new instance starts with ID 0.
        get;set;
    }

    
    /// <summary>
    /// Every property, this one included, is marked EntityKeyProperty with IsNullable false. These
    /// accessors enforce neither, so each string stays null on a new instance until it is assigned.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("شماره پرسنلی درخواست دهنده")]
    [Browsable(true)]
    public string WebClockDmpPerno
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام درخواست دهنده")]
    [Browsable(true)]
    public string WebClockDmpEmployeeFirstName
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام خانوادگی درخواست دهنده")]
    [Browsable(true)]
    public string WebClockDmpEmployeeLastName
    {
        get;set;
    }

    
    /// <summary>
    /// Dates and times are separate strings, not DateTime values, and nothing here parses or checks
    /// their format. Any ordering or arithmetic on them is up to whoever reads them.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("تاریخ")]
    [Browsable(true)]
    public string WebClockDmpClockDate
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("زمان")]
    [Browsable(true)]
    public string WebClockDmpClockTime
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("تاریخ درخواست")]
    [Browsable(true)]
    public string WebClockDmpRequestDate
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("زمان درخواست")]
    [Browsable(true)]
    public string WebClockDmpRequestTime
    {
        get;set;
    }

    
    /// <summary>
    /// The event type is a decimal whose values are not defined in this class. It reads 0 until
    /// set.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نوع رویداد")]
    [Browsable(true)]
    public decimal WebClockDmpIOType
    {
        get;set;
    }

    
    /// <summary>
    /// Being a non-nullable bool, the transfer flag cannot be null and reads false on a new
    /// instance.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("انتقال داده شده؟")]
    [Browsable(true)]
    public bool WebClockDmpIsTransfer
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("توضیحات کاربر")]
    [Browsable(true)]
    public string WebClockDmpUserDescription
    {
        get;set;
    }

    
    /// <summary>
    /// Here ReportGenerator IsBrowsable is false while Browsable is true, so the two flags disagree
    /// for this column only.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = false)]
    [Sortable(true)]
    [DisplayName("کد وضعیت")]
    [Browsable(true)]
    public decimal WebClockDmpStatusCode
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("تاریخ آخرین تغییرات")]
    [Browsable(true)]
    public string WebClockDmpLastChangeDate
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("توضیحات مدیر")]
    [Browsable(true)]
    public string WebClockDmpAdminDescription
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("شماره پرسنلی تایید کننده")]
    [Browsable(true)]
    public string WebClockDmpApprovedBy
    {
        get;set;
    }

    
    /// <summary>
    /// Besides ID, this is the only property with IsSystemProperty false. Unlike ID, it keeps
    /// IsBrowsable true, which sets it apart from the status code above.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = false, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("وضعیت")]
    [Browsable(true)]
    public decimal WebClockDmpStatus
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام تایید کننده")]
    [Browsable(true)]
    public string WebClockDmpApprovedFirstName
    {
        get;set;
    }

    
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    [DataMember()]
    [ReportGenerator(IsSystemProperty = true, IsBrowsable = true)]
    [Sortable(true)]
    [DisplayName("نام خانوادگی تایید کننده")]
    [Browsable(true)]
    public string WebClockDmpApprovedLastName
    {
        get;set;
    }

    
    /// <summary>
    /// This is an object reference rather than a scalar, and it is null until assigned.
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
