/*
 * Defines a partial Entity Framework entity for one row keyed by the triple PERNO, MMONTH and
 * MAMURIATCODE, with two optional decimal values beside the key. Its attributes describe the
 * properties to the mapping layer, the data-contract serializer and report-building code. The
 * accessors store and return values with no checks.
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
		[DisplayName("جزئيات ماموريت كاركرد ماهانه")]
		public partial class MahMamDt : EntityObject
		{
		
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
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("ماه")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public decimal MMONTH
				{
						get;
						set;
				}
				
				/// <summary>
				/// This is the third key part, so a given PERNO and MMONTH can hold one row per
				/// MAMURIATCODE value. A second row with the same three values has the same entity
				/// key.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("نوع ماموريت")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public decimal MAMURIATCODE
				{
						get;
						set;
				}
				
				/// <summary>
				/// IsNullable = true matches Nullable&lt;decimal&gt;, so a null AMOUNT means no
				/// value and is distinct from 0.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("مقدار")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public Nullable<decimal> AMOUNT
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("تعداد روز")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public Nullable<decimal> DAYS
				{
						get;
						set;
				}
				
		}
}
