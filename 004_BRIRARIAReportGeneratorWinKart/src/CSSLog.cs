/*
 * Maps one CSSLog row of DorvavelModel onto an Entity Framework EntityObject, with each column
 * exposed as a property over a private backing field. Every getter returns its field and every
 * setter stores the value as given, so this class does no validation, trimming or conversion. Id
 * is the only entity key, and the other five columns are nullable in the model. Warning 1591,
 * which asks for XML comments on public members, is switched off here and restored after the
 * class.
 */
#pragma warning disable 1591

using System;

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="CSSLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute]
    public class CSSLog : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Id alone forms the entity key, so no two CSSLog rows share an Id. As a non-nullable int
        /// it reads 0 on a new instance until it is assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public int Id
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
        private int _Id;

        /// <summary>
        /// Holds the same int type as CSSchedule.ScheduleId, but any link is by value only, because
        /// this class has no navigation property. Null means the entry names no schedule.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public Nullable<int> ScheduleId
        {
            get
            {
                return _ScheduleId;
            }
            set
            {
                _ScheduleId = value;
            }
        }
        private Nullable<int> _ScheduleId;

        /// <summary>
        /// PerNo is held as text, so "007" and "7" are different values, and any match against
        /// another entity's PerNo or PERNO must use exactly the same text.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string PerNo
        {
            get
            {
                return _PerNo;
            }
            set
            {
                _PerNo = value;
            }
        }
        private string _PerNo;

        /// <summary>
        /// Date and time are kept as two separate strings, not as a DateTime. Nothing here parses
        /// them, so comparing them compares text: "10" sorts before "9" unless the values are
        /// zero-padded.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string LogDate
        {
            get
            {
                return _LogDate;
            }
            set
            {
                _LogDate = value;
            }
        }
        private string _LogDate;

        /// <summary>
        /// Nullable independently of LogDate, so an entry may carry either part without the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string LogTime
        {
            get
            {
                return _LogTime;
            }
            set
            {
                _LogTime = value;
            }
        }
        private string _LogTime;

        /// <summary>
        /// Free text that the setter stores without any length limit.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                _Comment = value;
            }
        }
        private string _Comment;
    }
}
#pragma warning restore 1591
