using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// فهرست انواع وضعيت تاييد خروج و ماموريت
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="MamTypeApprove")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public class MamTypeApprove : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        public decimal CODE { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        public bool IsApprove { get; set; }

        #endregion
    
    }
    
    /// <summary>
    /// فهرست وعده های غذائی
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Meals")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public class Meals : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        public decimal Code { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String Name { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String BeginTime { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String EndTime { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public Nullable<global::System.Decimal> PRICE { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String BeginDate { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String EndDate { get; set; }

        #endregion
    }
    
    /// <summary>
    /// فهرست پيغام ها
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="messages")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public class messages : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        public global::System.Int32 messageID { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String messageText { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String messageTitle { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String messageFrom { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String messageTo { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String validDay { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String submitDate { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        public global::System.String submitTime { get; set; }

        #endregion
    
    }
    
    /// <summary>
    /// فهرست وضعيت هاي نظام وظيفه
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Military")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("وضعيت نظام وظيفه")]
    public class Military : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("كد وضعيت نظام وظيفه")]
        public decimal CODE { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام وضعيت نظام وظيفه")]
        public global::System.String NAME { get; set; }

        #endregion
    }
    
    /// <summary>
    /// فهرست انواع مرخصي
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="MorType")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("انواع مرخصي")]
    public class MorType : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("كد نوع مرخصي")]
        public decimal CODE { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تعطيلات بحساب آيد ؟")]
        public Nullable<global::System.Decimal> HOLIDAYSCOUNTED { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("روزانه ؟")]
        public Nullable<global::System.Decimal> ISDAILY { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("معمولي ؟")]
        public Nullable<global::System.Decimal> ISORDINARY { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("با حقوق ؟")]
        public Nullable<global::System.Decimal> ISWAGED { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام مرخصي")]
        public global::System.String NAME { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("از مرخصي كسر گردد ؟")]
        public Nullable<global::System.Decimal> REDUCEMORKHASI { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("از تعطيلات كسر گردد ؟")]
        public Nullable<global::System.Decimal> REDUCEHOLIDAY { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مدت صرف غذا جزء مرخصي محسوب شود؟")]
        public Nullable<global::System.Decimal> Dec_Meal { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("مرخصي دانشجويي ؟")]
        public Nullable<global::System.Decimal> Education { get; set; }

        #endregion
    }
    
    /// <summary>
    /// فهرست تاييد مرخصي
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="MorTypeApprove")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName]
    public class MorTypeApprove : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName]
        public decimal CODE { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName]
        public bool IsApprove { get; set; }

        #endregion
    
    }
    
    /// <summary>
    /// فهرست نگاشت ها
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Pattern")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName]
    public class Pattern : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName]
        public global::System.Int32 PatternId { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName]
        public global::System.String PatternName { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName]
        public global::System.String PatternPermission { get; set; }

        #endregion
    }
    
    /// <summary>
    /// فهرست جزيئات نگاشت ها
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="PatternDetail")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName]
    public class PatternDetail : EntityObject
    {
        #region Primitive Properties
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName]
        public global::System.Int32 PatternID { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName]
        public global::System.Int32 PageKind { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName]
        public global::System.Int32 Code { get; set; }
    
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Browsable(true)]
        [BRIRARIA.ReportGenerator.Data.CustomAttribute.Sortable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName]
        public global::System.Int32 StatusCode { get; set; }

        #endregion
    }
}
