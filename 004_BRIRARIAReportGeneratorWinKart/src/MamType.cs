/*
 * Maps the MamType lookup entity of DorvavelModel: a key code, a name and three nullable decimal
 * settings, HOLIDAYSCOUNTED, ISDAILY and Dec_Meal. The settings are numbers rather than booleans,
 * so code reading them must compare against the values the data actually uses and must handle
 * null.
 */
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart
{
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DorvavelModel", Name = "MamType")]
    [DisplayName("انواع ماموريت")]
    public class MamType : EntityObject
    {
        /// <summary>
        /// CODE is the only key and cannot be null, so every mission type row has exactly one code.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("كد ماموريت")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public decimal CODE
        {
            get;
            set;
        }

        /// <summary>
        /// HOLIDAYSCOUNTED and ISDAILY have captions phrased as questions but are stored as
        /// Nullable&lt;decimal&gt;. Null means unanswered, which is distinct from any numeric
        /// answer, and nothing here limits the values to two.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("تعطيلات بحساب آيد ؟")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> HOLIDAYSCOUNTED
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("روزانه ؟")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> ISDAILY
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نام ماموريت")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string NAME
        {
            get;
            set;
        }

        /// <summary>
        /// Dec_Meal has the same shape as the two settings above: a question-style caption over a
        /// nullable decimal.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("مدت صرف غذا جزء ماموريت محسوب شود؟")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public Nullable<decimal> Dec_Meal
        {
            get;
            set;
        }
    }
}
