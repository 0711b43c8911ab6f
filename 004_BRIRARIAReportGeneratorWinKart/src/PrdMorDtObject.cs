/*
 * Defines a partial Entity Framework entity keyed by PERNO, PERIOD and MORKHASICODE that carries
 * nullable AMOUNT and DAYS. It matches PrdMamDt except for the third key part and its display
 * names, and it matches MahMorDt except that PERIOD replaces MMONTH. The attributes are metadata
 * for mapping, serialization and display, and the accessors pass values through unchanged.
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
		[DisplayName("جزئيات مرخصي  كاركرد دوره اي")]
		public partial class PrdMorDt : EntityObject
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
				[DisplayName("دوره")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public decimal PERIOD
				{
						get;
						set;
				}
				
				/// <summary>
				/// Together with PERNO and PERIOD, this code completes the key, allowing one row
				/// per combination of the three. A second row with all three equal has the same
				/// entity key.
				/// </summary>
				[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
				[DataMember]
				[SortableAttribute(true)]
				[DisplayName("نوع مرخصي")]
				[Browsable(true)]
				[ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
				public decimal MORKHASICODE
				{
						get;
						set;
				}
				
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
				
				/// <summary>
				/// DisplayName strings are read at run time through TypeDescriptor, so editing the
				/// Persian text changes the label shown without touching the Entity Data Model
				/// mapping, which uses the property name.
				/// </summary>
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
