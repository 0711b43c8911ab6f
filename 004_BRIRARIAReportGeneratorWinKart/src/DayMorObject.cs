/*
 * Defines a partial Entity Framework entity for one record with seven auto-implemented properties,
 * keyed jointly by PAGENO and PERNO. Every property carries the same attribute set: Entity Data
 * Model metadata for mapping, DataMember for WCF serialization, and DisplayName, Browsable,
 * Sortable and ReportGenerator metadata for code that reads property descriptions. No member runs
 * logic, and values pass through the accessors unchanged, so any validation or change tracking has
 * to come from outside these accessors.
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
		[DisplayName("برگه مرخصي روزانه")]
		public partial class DayMor : EntityObject
		{
		
				/// <summary>
				/// First half of the composite entity key, so two records may share a PAGENO only
				/// if their PERNO differs. Because it is a non-nullable decimal, an unset value
				/// reads as 0.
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
				/// Dates are held as strings, so any ordering of this column compares text: "10"
				/// sorts before "9" unless values are zero-padded to one width.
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
				[DisplayName("توضيحات")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string Descript
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("تاريخ درخواست")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public string RECDATE
				{
						get;
						set;
				}
				
				[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("نوع مرخصي")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public Nullable<decimal> TYPE
				{
						get;
						set;
				}
				
		}
}
