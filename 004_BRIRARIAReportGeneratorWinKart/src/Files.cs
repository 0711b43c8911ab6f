/*
 * Maps the Files entity of DorvavelModel onto an EntityObject keyed by the string Name, with four
 * further nullable columns, each a property over a private field. The property called Id is not
 * part of the key and is a nullable decimal, so rows are identified by Name, not by Id. IsYearly
 * is a three-state flag: true, false or null. Warning 1591 is suppressed around the class.
 */
#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Files")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute]
    public class Files : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Name is the whole key, so two Files rows cannot share a Name, and the model marks it
        /// non-nullable.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        private string _Name;

        /// <summary>
        /// A separate nullable text column from Name that plays no part in the key.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string FName
        {
            get
            {
                return _FName;
            }
            set
            {
                _FName = value;
            }
        }
        private string _FName;

        /// <summary>
        /// Nullable&lt;bool&gt; has three states. Code that treats null as false must do so itself,
        /// because for null HasValue is false and reading Value throws.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<bool> IsYearly
        {
            get
            {
                return _IsYearly;
            }
            set
            {
                _IsYearly = value;
            }
        }
        private Nullable<bool> _IsYearly;

        /// <summary>
        /// Unlike the non-nullable CODE keys of Degree, Employ and FrgnLang, Code is a nullable
        /// decimal, so null is a valid stored state here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<global::System.Decimal> Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }
        private Nullable<global::System.Decimal> _Code;

        /// <summary>
        /// Id is a nullable decimal outside the key, so two rows may hold the same Id or none at
        /// all. Entity identity comes from Name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<global::System.Decimal> Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        private Nullable<global::System.Decimal> _Id;
    }
}
#pragma warning restore 1591
