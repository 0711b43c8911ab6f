/*
 * Defines a partial Entity Framework entity for one record keyed jointly by PAGENO and PERNO, with
 * ten further fields that are all marked nullable. These hold dates and times as strings, codes
 * and a flag as nullable decimals, and free text. Every property has the same metadata stack. As a
 * result the entity is mapped, serialized by DataContractSerializer with reference tracking from
 * IsReference = true and by the binary formatter, and given a Persian label for any
 * TypeDescriptor-based grid or report builder. The accessors hold no logic.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
		[DataContract(IsReference = true)]
		[Serializable()]
		[DisplayName("برگه ماموريت ساعتي")]
		public partial class Mission : EntityObject
		{
		
				/// <summary>
				/// The key properties are a plain decimal and a string rather than nullable types,
				/// matching IsNullable = false. A new Mission whose PAGENO is never set keeps the
				/// default 0.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("شماره برگه")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public decimal PAGENO
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("شماره پرسنلي")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string PERNO
				{
						get;
						set;
				}
				
				/// <summary>
				/// Start date and start time are split into two strings, so a moment is only
				/// complete with both. Sorting either one alone uses text order, not calendar
				/// order.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("تاريخ شروع")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string BEGINDATE
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("ساعت شروع")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string BEGINTIME
				{
						get;
						set;
				}
				
				/// <summary>
				/// CITY holds a decimal code rather than a name, and nothing in this class maps the
				/// code to text.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("شهر")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public Nullable<decimal> CITY
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("توضيحات")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string Descript
				{
						get;
						set;
				}
				
				/// <summary>
				/// ENDDATE and ENDTIME are independent of BEGINDATE and BEGINTIME, and no code here
				/// requires the end to come after the start.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("تاريخ خاتمه")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string ENDDATE
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("ساعت خاتمه")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string ENDTIME
				{
						get;
						set;
				}
				
				/// <summary>
				/// INDECISIVE is a nullable decimal, not a bool, so it can hold null, 0, 1 or any
				/// other number. Code that treats it as a flag has to decide how to read null and
				/// values other than 0 and 1.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("غير قطعي ؟")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public Nullable<decimal> INDECISIVE
				{
						get;
						set;
				}
				
				/// <summary>
				/// ISSUEDATE is another string date like the begin and end fields, but it has no
				/// matching time property.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("تاريخ درخواست")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string ISSUEDATE
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("محل")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string LOCATION
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("نوع ماموريت")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public Nullable<decimal> TYPE
				{
						get;
						set;
				}
				
		}
}
