/*
 * Maps the dtproperties entity of DorvavelModel onto an EntityObject whose key is the pair of id
 * and property, so one id can carry many rows that differ by property. Each row also holds a
 * nullable objectid, text in value and uvalue, raw bytes in lvalue and a non-nullable int version.
 * All seven properties are plain get and set over private fields. Warning 1591 is switched off for
 * the class and restored after it.
 */
#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="dtproperties")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute]
    public class dtproperties : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// This is the int half of the key. Paired with property it must be unique, so (1, "x") and
        /// (1, "y") may both exist but not two rows of (1, "x").
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        private int _id;

        /// <summary>
        /// A nullable int outside the key, so several rows may share one objectid or have none.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> objectid
        {
            get
            {
                return _objectid;
            }
            set
            {
                _objectid = value;
            }
        }
        private Nullable<int> _objectid;

        /// <summary>
        /// This is the string half of the key and is non-nullable in the model, even though the
        /// setter accepts null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string property
        {
            get
            {
                return _property;
            }
            set
            {
                _property = value;
            }
        }
        private string _property;

        /// <summary>
        /// value and uvalue are two separate nullable strings; neither is derived from the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string value
        {
            get
            {
                return _value;
            }
            // Inside this setter, value is the setter's implicit parameter, not the property of
            // the same name. This line therefore copies the incoming argument into the field; the
            // property itself is reached only as this.value.
            set
            {
                _value = value;
            }
        }
        private string _value;

        /// <summary>
        /// Stored independently of value, so setting one leaves the other unchanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string uvalue
        {
            get
            {
                return _uvalue;
            }
            set
            {
                _uvalue = value;
            }
        }
        private string _uvalue;

        /// <summary>
        /// The setter keeps the very array reference it receives, and the getter returns that same
        /// array. Changing the caller's array after assignment therefore also changes what this
        /// entity holds.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public byte[] lvalue
        {
            get
            {
                return _lvalue;
            }
            set
            {
                _lvalue = value;
            }
        }
        private byte[] _lvalue;

        /// <summary>
        /// A non-nullable int, so it reads 0 until assigned and can never be null on the object.
        /// Nothing in this class increments it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public int version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }
        private int _version;
    }
}
#pragma warning restore 1591
