/*
 * Defines a partial Entity Framework entity keyed by PERNO, PERIOD and MAMURIATCODE, with nullable
 * AMOUNT and DAYS. It has the same shape as MahMamDt, with PERIOD in place of MMONTH. Only
 * attributes are attached, for mapping, serialization, display and report generation, and the
 * accessors hold no logic.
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
		[DisplayName("جزئيات ماموريت كاركرد دوره اي")]
		public partial class PrdMamDt : EntityObject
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
				
				/// <summary>
				/// PERIOD is a non-nullable decimal key part, so an unset value is 0. Two rows with
				/// the same PERNO and MAMURIATCODE must differ here.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("دوره")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public decimal PERIOD
				{
						get;
						set;
				}
				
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
				/// The value properties carry the same ReportGeneratorAttribute settings as the key
				/// properties, so code reading that attribute cannot tell keys from values. Only
				/// EdmScalarProperty's EntityKeyProperty separates them.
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
