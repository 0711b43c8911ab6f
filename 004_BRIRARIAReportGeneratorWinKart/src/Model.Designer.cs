namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="WorkShifts")]
    [System.ComponentModel.DisplayName("شيفتهاي کاري")]
    [DataContractAttribute(IsReference=true)]
    public class WorkShifts : EntityObject
    {
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("کد")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public decimal Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    _Code = value;
                }
            }
        }
        private decimal _Code;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("نام")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان شروع وقفه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string BBEGINTIME
        {
            get
            {
                return _BBEGINTIME;
            }
            set
            {
                _BBEGINTIME = value;
            }
        }
        private string _BBEGINTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان پايان وقفه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string BENDTIME
        {
            get
            {
                return _BENDTIME;
            }
            set
            {
                _BENDTIME = value;
            }
        }
        private string _BENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان شروع کار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string DBEGINTIME
        {
            get
            {
                return _DBEGINTIME;
            }
            set
            {
                _DBEGINTIME = value;
            }
        }
        private string _DBEGINTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان پايان کار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string DENDTIME
        {
            get
            {
                return _DENDTIME;
            }
            set
            {
                _DENDTIME = value;
            }
        }
        private string _DENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان شروع اضافه کار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string EBEGINTIME
        {
            get
            {
                return _EBEGINTIME;
            }
            set
            {
                _EBEGINTIME = value;
            }
        }
        private string _EBEGINTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان پايان اضافه کار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string EENDTIME
        {
            get
            {
                return _EENDTIME;
            }
            set
            {
                _EENDTIME = value;
            }
        }
        private string _EENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان پايان روز")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ENDTIME
        {
            get
            {
                return _ENDTIME;
            }
            set
            {
                _ENDTIME = value;
            }
        }
        private string _ENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("نوع تعطيل")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> HOLIDAY
        {
            get
            {
                return _HOLIDAY;
            }
            set
            {
                _HOLIDAY = value;
            }
        }
        private Nullable<decimal> _HOLIDAY;

        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("وضعيت ادامه شيفت تا روز بعد")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string ShiftStatus
        {
            get
            {
                return _ShiftStatus;
            }
            set
            {
                _ShiftStatus = value;
            }
        }
        private string _ShiftStatus;
    }

    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel1", Name="VorodKhoroj")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VorodKhoroj : EntityObject
    {
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شناسه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                }
            }
        }
        private int _ID;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ورود")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Vorod
        {
            get
            {
                return _Vorod;
            }
            set
            {
                if (_Vorod != value)
                {
                    _Vorod = value;
                }
            }
        }
        private int _Vorod;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("خروج")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Khoroj
        {
            get
            {
                return _Khoroj;
            }
            set
            {
                if (_Khoroj != value)
                {
                    _Khoroj = value;
                }
            }
        }
        private int _Khoroj;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاریخ")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime tarikh
        {
            get
            {
                return _tarikh;
            }
            set
            {
                if (_tarikh != value)
                {
                    _tarikh = value;
                }
            }
        }
        private global::System.DateTime _tarikh;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شناسه شخص")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> PrsonID
        {
            get
            {
                return _PrsonID;
            }
            set
            {
                _PrsonID = value;
            }
        }
        private Nullable<int> _PrsonID;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام شخص")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
    }

    [System.ComponentModel.DisplayName("احکام کاری")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PrjRule : EntityObject
    {
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string PERNO
        {
            get
            {
                return _PERNO;
            }
            set
            {
                if (_PERNO != value)
                {
                    _PERNO = value;
                }
            }
        }
        private string _PERNO;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ شروع")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string BEGINDATE
        {
            get
            {
                return _BEGINDATE;
            }
            set
            {
                if (_BEGINDATE != value)
                {
                    _BEGINDATE = value;
                }
            }
        }
        private string _BEGINDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("شماره حكم")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> RULENO
        {
            get
            {
                return _RULENO;
            }
            set
            {
                _RULENO = value;
            }
        }
        private Nullable<decimal> _RULENO;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ خاتمه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ENDDATE
        {
            get
            {
                return _ENDDATE;
            }
            set
            {
                _ENDDATE = value;
            }
        }
        private string _ENDDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("شماره كارت")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string KARTNO
        {
            get
            {
                return _KARTNO;
            }
            set
            {
                _KARTNO = value;
            }
        }
        private string _KARTNO;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ اعلام")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string REGDATE
        {
            get
            {
                return _REGDATE;
            }
            set
            {
                _REGDATE = value;
            }
        }
        private string _REGDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("كد قسمت")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SECTION
        {
            get
            {
                return _SECTION;
            }
            set
            {
                _SECTION = value;
            }
        }
        private string _SECTION;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("كد گروه كاري")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> WORKGROUP
        {
            get
            {
                return _WORKGROUP;
            }
            set
            {
                _WORKGROUP = value;
            }
        }
        private Nullable<decimal> _WORKGROUP;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("شماره کارت 2\t")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string KartNo2
        {
            get
            {
                return _KartNo2;
            }
            set
            {
                _KartNo2 = value;
            }
        }
        private string _KartNo2;

    }

    [System.ComponentModel.DisplayName("روزهاي تقويم")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CalItem : EntityObject
    {
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("كد تقويم")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal CALCODE
        {
            get
            {
                return _CALCODE;
            }
            set
            {
                if (_CALCODE != value)
                {
                    _CALCODE = value;
                }
            }
        }
        private decimal _CALCODE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ شروع كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string DBEGINDATE
        {
            get
            {
                return _DBEGINDATE;
            }
            set
            {
                if (_DBEGINDATE != value)
                {
                    _DBEGINDATE = value;
                }
            }
        }
        private string _DBEGINDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ شروع وقفه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BBEGINDATE
        {
            get
            {
                return _BBEGINDATE;
            }
            set
            {
                _BBEGINDATE = value;
            }
        }
        private string _BBEGINDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان شروع وقفه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BBEGINTIME
        {
            get
            {
                return _BBEGINTIME;
            }
            set
            {
                _BBEGINTIME = value;
            }
        }
        private string _BBEGINTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ خاتمه وقفه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BENDDATE
        {
            get
            {
                return _BENDDATE;
            }
            set
            {
                _BENDDATE = value;
            }
        }
        private string _BENDDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان خاتمه وقفه")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BENDTIME
        {
            get
            {
                return _BENDTIME;
            }
            set
            {
                _BENDTIME = value;
            }
        }
        private string _BENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان شروع كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DBEGINTIME
        {
            get
            {
                return _DBEGINTIME;
            }
            set
            {
                _DBEGINTIME = value;
            }
        }
        private string _DBEGINTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ خاتمه كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DENDDATE
        {
            get
            {
                return _DENDDATE;
            }
            set
            {
                _DENDDATE = value;
            }
        }
        private string _DENDDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان خاتمه كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DENDTIME
        {
            get
            {
                return _DENDTIME;
            }
            set
            {
                _DENDTIME = value;
            }
        }
        private string _DENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ شروع اضافه كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EBEGINDATE
        {
            get
            {
                return _EBEGINDATE;
            }
            set
            {
                _EBEGINDATE = value;
            }
        }
        private string _EBEGINDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان شروع اضافه كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EBEGINTIME
        {
            get
            {
                return _EBEGINTIME;
            }
            set
            {
                _EBEGINTIME = value;
            }
        }
        private string _EBEGINTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ خاتمه اضافه كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EENDDATE
        {
            get
            {
                return _EENDDATE;
            }
            set
            {
                _EENDDATE = value;
            }
        }
        private string _EENDDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان خاتمه اضافه كار")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EENDTIME
        {
            get
            {
                return _EENDTIME;
            }
            set
            {
                _EENDTIME = value;
            }
        }
        private string _EENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("تاريخ پايان روز")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ENDDATE
        {
            get
            {
                return _ENDDATE;
            }
            set
            {
                _ENDDATE = value;
            }
        }
        private string _ENDDATE;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("زمان پايان روز")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ENDTIME
        {
            get
            {
                return _ENDTIME;
            }
            set
            {
                _ENDTIME = value;
            }
        }
        private string _ENDTIME;
        [ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [DisplayName("نوع تعطيل")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> HOLIDAY
        {
            get
            {
                return _HOLIDAY;
            }
            set
            {
                _HOLIDAY = value;
            }
        }
        private Nullable<decimal> _HOLIDAY;
    }

}
