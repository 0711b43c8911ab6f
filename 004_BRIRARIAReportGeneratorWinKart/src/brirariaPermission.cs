/*
 * Maps the brirariaPermission entity of DorvavelModel onto an EntityObject with an int key,
 * permissionID, and a permissionName string, both plain field-backed properties. Unlike most
 * columns in this model, permissionName is marked non-nullable. Warning 1591 is disabled around
 * the class and restored after it.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="brirariaPermission")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute]
    public class brirariaPermission : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// permissionID is the only key column and reads 0 until it is assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public int permissionID
        {
            get
            {
                return _permissionID;
            }
            set
            {
                _permissionID = value;
            }
        }
        private int _permissionID;

        /// <summary>
        /// IsNullable=false is model metadata only. The setter itself accepts null and performs no
        /// check, so a null name is held by the object exactly as given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string permissionName
        {
            get
            {
                return _permissionName;
            }
            set
            {
                _permissionName = value;
            }
        }
        private string _permissionName;
    }
}
#pragma warning restore 1591
