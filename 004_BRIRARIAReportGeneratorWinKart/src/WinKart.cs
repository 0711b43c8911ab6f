/*
 * Declares four entity classes, webClockDmp, webkartSetting, webSection and webSectionDetail, each
 * derived from the Entity Framework EntityObject base and mapped by EdmEntityTypeAttribute to an
 * entity of the same name in the DorvavelModel conceptual model. Every column is exposed as a
 * property whose setter runs the same fixed sequence: a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, the field write, ReportPropertyChanged,
 * then a partial Changed hook. Change tracking and PropertyChanging/PropertyChanged notifications
 * therefore start inside the setter and reach whatever ObjectContext or listener is attached to
 * the instance. The attribute stack on each property records whether it is the key, whether it is
 * nullable, and whether it is browsable and sortable.
 */
namespace BRIRARIA.ReportGenerator.WinKart {
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    using System;
    
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="webClockDmp")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public partial class webClockDmp : EntityObject {
        /// <summary>
        /// webClockDmp has one key column, id, and otherwise only scalar properties; besides the
        /// key, only KARTNO, CLOCKDATE and CLOCKTIME are declared non-nullable, and each of those
        /// also passes false to SetValidValue so the mapping and the setter agree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public int id {
            get {
                return this._id;
            }
            set {
                // Only a value that differs from the current one reaches the tracking calls, so
                // setting id to 7 when it is already 7 raises no notification and leaves the
                // entity state untouched; for an attached entity, ReportPropertyChanging rejects a
                // real change to a key property, so this guard is what lets the same key be
                // reassigned without an exception.
                if ((this._id != value)) {
                    // The Changing hook runs before anything is recorded, so a body supplied in
                    // another part of this partial class still sees the old _id and can throw to
                    // stop the assignment before any notification goes out.
                    this.idChanging(value);
                    // ReportPropertyChanging has to come before the field write, because the
                    // change tracker and PropertyChanging listeners capture the original value at
                    // this point and it is gone once _id is overwritten.
                    this.ReportPropertyChanging("id");
                    // For an int, this overload of SetValidValue returns the value unchanged, so
                    // any int, including 0 or a negative number, is accepted as the key.
                    this._id = StructuralObject.SetValidValue(value, "id");
                    // Reported only after the write, so PropertyChanged listeners and the
                    // idChanged hook that follows both read the new key.
                    this.ReportPropertyChanged("id");
                    this.idChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it holds 0, the default for int, until something assigns it.
        /// </summary>
        private int _id;
        /// <summary>
        /// Partial hook declarations: when no part of the partial class gives them a body, the
        /// calls in the setter do nothing, so adding a body later is the way to run custom logic
        /// around the change.
        /// </summary>
        partial void idChanging(int value);
        partial void idChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string KARTNO {
            get {
                return this._KARTNO;
            }
            set {
                // Unlike the id setter, there is no equality check here, so assigning the same
                // KARTNO again still runs both hooks and both notifications.
                this.KARTNOChanging(value);
                this.ReportPropertyChanging("KARTNO");
                // Passing false marks the column as non-nullable: SetValidValue throws a
                // ConstraintException for null, and since ReportPropertyChanging has already run
                // by then, a null KARTNO aborts with the field still holding its old value.
                this._KARTNO = StructuralObject.SetValidValue(value, false, "KARTNO");
                this.ReportPropertyChanged("KARTNO");
                this.KARTNOChanged();
            }
        }
        /// <summary>
        /// Starts out null even though the mapping declares the column non-nullable, because the
        /// null check exists only in the setter and a fresh instance never passes through it.
        /// </summary>
        private string _KARTNO;
        partial void KARTNOChanging(string value);
        partial void KARTNOChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string CLOCKDATE {
            get {
                return this._CLOCKDATE;
            }
            set {
                // The Changing hook receives the incoming value before the null check, so a hook
                // body can see a null CLOCKDATE that SetValidValue will reject a moment later.
                this.CLOCKDATEChanging(value);
                this.ReportPropertyChanging("CLOCKDATE");
                // CLOCKDATE is stored as text and validated only for null, so any non-null string
                // is accepted and no date format is checked; any ordering applied to it compares
                // strings, not dates.
                this._CLOCKDATE = StructuralObject.SetValidValue(value, false, "CLOCKDATE");
                this.ReportPropertyChanged("CLOCKDATE");
                this.CLOCKDATEChanged();
            }
        }
        private string _CLOCKDATE;
        partial void CLOCKDATEChanging(string value);
        partial void CLOCKDATEChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string CLOCKTIME {
            get {
                return this._CLOCKTIME;
            }
            set {
                this.CLOCKTIMEChanging(value);
                this.ReportPropertyChanging("CLOCKTIME");
                // Same non-null rule as CLOCKDATE; because date and time are separate properties,
                // changing one raises notifications only for that property and leaves the other
                // alone.
                this._CLOCKTIME = StructuralObject.SetValidValue(value, false, "CLOCKTIME");
                this.ReportPropertyChanged("CLOCKTIME");
                this.CLOCKTIMEChanged();
            }
        }
        /// <summary>
        /// Like the other non-nullable string fields, this stays null on a new instance until the
        /// setter is called.
        /// </summary>
        private string _CLOCKTIME;
        partial void CLOCKTIMEChanging(string value);
        partial void CLOCKTIMEChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string PERNO {
            get {
                return this._PERNO;
            }
            set {
                this.PERNOChanging(value);
                this.ReportPropertyChanging("PERNO");
                // Passing true lets PERNO be null, which matches IsNullable=true on its
                // EdmScalarPropertyAttribute; every nullable string below uses the same pairing,
                // and if a column's nullability changes, both the attribute and this argument have
                // to change together.
                this._PERNO = StructuralObject.SetValidValue(value, true, "PERNO");
                this.ReportPropertyChanged("PERNO");
                this.PERNOChanged();
            }
        }
        private string _PERNO;
        partial void PERNOChanging(string value);
        partial void PERNOChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string IO_TYPE {
            get {
                return this._IO_TYPE;
            }
            set {
                this.IO_TYPEChanging(value);
                this.ReportPropertyChanging("IO_TYPE");
                // IO_TYPE is free text here; the setter enforces no set of allowed values, only
                // that null is acceptable.
                this._IO_TYPE = StructuralObject.SetValidValue(value, true, "IO_TYPE");
                this.ReportPropertyChanged("IO_TYPE");
                this.IO_TYPEChanged();
            }
        }
        private string _IO_TYPE;
        partial void IO_TYPEChanging(string value);
        partial void IO_TYPEChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> status {
            get {
                return this._status;
            }
            set {
                // The hook gets a Nullable<int>, so a hook body must handle null as well as every
                // int value.
                this.statusChanging(value);
                this.ReportPropertyChanging("status");
                // For Nullable<int>, the two-argument overload of SetValidValue passes the value
                // through, so null and every int are accepted without a check.
                this._status = StructuralObject.SetValidValue(value, "status");
                this.ReportPropertyChanged("status");
                this.statusChanged();
            }
        }
        /// <summary>
        /// Holds null, not 0, until assigned, so readers must tell an unset status apart from a
        /// status of 0.
        /// </summary>
        private Nullable<int> _status;
        partial void statusChanging(Nullable<int> value);
        partial void statusChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string requestDate {
            get {
                return this._requestDate;
            }
            set {
                this.requestDateChanging(value);
                this.ReportPropertyChanging("requestDate");
                // requestDate is kept as a nullable string with no format check, so a value that
                // does not look like a date is stored exactly as given.
                this._requestDate = StructuralObject.SetValidValue(value, true, "requestDate");
                this.ReportPropertyChanged("requestDate");
                this.requestDateChanged();
            }
        }
        private string _requestDate;
        partial void requestDateChanging(string value);
        partial void requestDateChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string requestTime {
            get {
                return this._requestTime;
            }
            set {
                this.requestTimeChanging(value);
                this.ReportPropertyChanging("requestTime");
                // Kept separate from requestDate and nullable on its own, so either half can be
                // null while the other is set.
                this._requestTime = StructuralObject.SetValidValue(value, true, "requestTime");
                this.ReportPropertyChanged("requestTime");
                this.requestTimeChanged();
            }
        }
        private string _requestTime;
        partial void requestTimeChanging(string value);
        partial void requestTimeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string lastChangeDate {
            get {
                return this._lastChangeDate;
            }
            set {
                this.lastChangeDateChanging(value);
                this.ReportPropertyChanging("lastChangeDate");
                // Nothing in this class assigns lastChangeDate when other properties change; it
                // holds only what a caller explicitly sets.
                this._lastChangeDate = StructuralObject.SetValidValue(value, true, "lastChangeDate");
                this.ReportPropertyChanged("lastChangeDate");
                this.lastChangeDateChanged();
            }
        }
        private string _lastChangeDate;
        partial void lastChangeDateChanging(string value);
        partial void lastChangeDateChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<bool> isTransfer {
            get {
                return this._isTransfer;
            }
            set {
                this.isTransferChanging(value);
                this.ReportPropertyChanging("isTransfer");
                // Nullable<bool> has three states, null, true and false, and the setter accepts
                // all of them, so code reading isTransfer must decide what null means instead of
                // treating it as false.
                this._isTransfer = StructuralObject.SetValidValue(value, "isTransfer");
                this.ReportPropertyChanged("isTransfer");
                this.isTransferChanged();
            }
        }
        /// <summary>
        /// Starts as null rather than false on a new instance.
        /// </summary>
        private Nullable<bool> _isTransfer;
        partial void isTransferChanging(Nullable<bool> value);
        partial void isTransferChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string userDescription {
            get {
                return this._userDescription;
            }
            set {
                this.userDescriptionChanging(value);
                this.ReportPropertyChanging("userDescription");
                // Accepts null and strings of any length; the setter checks no length, so a column
                // size limit can only be enforced outside this class.
                this._userDescription = StructuralObject.SetValidValue(value, true, "userDescription");
                this.ReportPropertyChanged("userDescription");
                this.userDescriptionChanged();
            }
        }
        private string _userDescription;
        partial void userDescriptionChanging(string value);
        partial void userDescriptionChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string adminDescription {
            get {
                return this._adminDescription;
            }
            set {
                this.adminDescriptionChanging(value);
                this.ReportPropertyChanging("adminDescription");
                // Same nullable-string rule as userDescription; the two description fields are
                // independent and neither setter reads the other.
                this._adminDescription = StructuralObject.SetValidValue(value, true, "adminDescription");
                this.ReportPropertyChanged("adminDescription");
                this.adminDescriptionChanged();
            }
        }
        private string _adminDescription;
        partial void adminDescriptionChanging(string value);
        partial void adminDescriptionChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string approvedBy {
            get {
                return this._approvedBy;
            }
            set {
                this.approvedByChanging(value);
                this.ReportPropertyChanging("approvedBy");
                // approvedBy is a plain nullable string; no link to any user entity is declared
                // here, so any match against other data has to be made by value.
                this._approvedBy = StructuralObject.SetValidValue(value, true, "approvedBy");
                this.ReportPropertyChanged("approvedBy");
                this.approvedByChanged();
            }
        }
        private string _approvedBy;
        partial void approvedByChanging(string value);
        partial void approvedByChanged();
    }
    
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="webkartSetting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public partial class webkartSetting : EntityObject {
        /// <summary>
        /// webkartSetting follows the same setter pattern; apart from the id key, every property is
        /// nullable, so a new instance holds null in all of them. IsReference=true on its
        /// DataContractAttribute makes the data contract serializer write each instance once and
        /// refer back to it, which keeps shared or cyclic references intact.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public int id {
            get {
                return this._id;
            }
            set {
                // Same guard as the other key setters: reassigning the current id skips every hook
                // and notification, and only a differing value goes on to ReportPropertyChanging.
                if ((this._id != value)) {
                    this.idChanging(value);
                    this.ReportPropertyChanging("id");
                    // Any int is accepted for the key, including 0, which is also the value of a
                    // key that was never assigned.
                    this._id = StructuralObject.SetValidValue(value, "id");
                    this.ReportPropertyChanged("id");
                    this.idChanged();
                }
            }
        }
        private int _id;
        partial void idChanging(int value);
        partial void idChanged();
        
        /// <summary>
        /// Unlike its neighbours, showBirthDate has no ReportGeneratorAttribute, although it stays
        /// Browsable(true) and Sortable(true); a lookup of ReportGeneratorAttribute on this
        /// property finds nothing.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [Sortable(true)]
        public Nullable<byte> showBirthDate {
            get {
                return this._showBirthDate;
            }
            set {
                this.showBirthDateChanging(value);
                this.ReportPropertyChanging("showBirthDate");
                // Nullable<byte> holds null or a value from 0 to 255; a wider number has to be
                // converted to byte by the caller before it can reach this setter.
                this._showBirthDate = StructuralObject.SetValidValue(value, "showBirthDate");
                this.ReportPropertyChanged("showBirthDate");
                this.showBirthDateChanged();
            }
        }
        /// <summary>
        /// Starts as null, so a byte flag that was never set is distinct from one set to 0.
        /// </summary>
        private Nullable<byte> _showBirthDate;
        partial void showBirthDateChanging(Nullable<byte> value);
        partial void showBirthDateChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<byte> showStatement {
            get {
                return this._showStatement;
            }
            set {
                this.showStatementChanging(value);
                this.ReportPropertyChanging("showStatement");
                // Same Nullable<byte> handling as showBirthDate, but with the
                // ReportGeneratorAttribute present.
                this._showStatement = StructuralObject.SetValidValue(value, "showStatement");
                this.ReportPropertyChanged("showStatement");
                this.showStatementChanged();
            }
        }
        private Nullable<byte> _showStatement;
        partial void showStatementChanging(Nullable<byte> value);
        partial void showStatementChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<byte> shoEvents {
            get {
                return this._shoEvents;
            }
            set {
                this.shoEventsChanging(value);
                this.ReportPropertyChanging("shoEvents");
                // The property name shoEvents is also the string passed to both tracking calls;
                // they must match the property name exactly, so renaming the property means
                // renaming the string too.
                this._shoEvents = StructuralObject.SetValidValue(value, "shoEvents");
                this.ReportPropertyChanged("shoEvents");
                this.shoEventsChanged();
            }
        }
        private Nullable<byte> _shoEvents;
        partial void shoEventsChanging(Nullable<byte> value);
        partial void shoEventsChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<byte> showCalandar {
            get {
                return this._showCalandar;
            }
            set {
                this.showCalandarChanging(value);
                this.ReportPropertyChanging("showCalandar");
                // As with shoEvents, the string "showCalandar" has to stay identical to the
                // property name for change tracking to match it.
                this._showCalandar = StructuralObject.SetValidValue(value, "showCalandar");
                this.ReportPropertyChanged("showCalandar");
                this.showCalandarChanged();
            }
        }
        private Nullable<byte> _showCalandar;
        partial void showCalandarChanging(Nullable<byte> value);
        partial void showCalandarChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string adminUserName {
            get {
                return this._adminUserName;
            }
            set {
                this.adminUserNameChanging(value);
                this.ReportPropertyChanging("adminUserName");
                // adminUserName is an ordinary nullable string with no format or length check in
                // the setter.
                this._adminUserName = StructuralObject.SetValidValue(value, true, "adminUserName");
                this.ReportPropertyChanged("adminUserName");
                this.adminUserNameChanged();
            }
        }
        private string _adminUserName;
        partial void adminUserNameChanging(string value);
        partial void adminUserNameChanged();
        
        /// <summary>
        /// Unlike the other fields here, this property is not browsable or sortable for the
        /// report generator, so it does not appear in the report field lists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(false)]
        [ReportGeneratorAttribute(IsBrowsable=false, IsSystemProperty=true)]
        [Sortable(false)]
        public string adminPWD {
            get {
                return this._adminPWD;
            }
            set {
                // The hook and the notifications pass the value along like any other property, so
                // code that subscribes to PropertyChanging or PropertyChanged on this entity also
                // sees adminPWD changes.
                this.adminPWDChanging(value);
                this.ReportPropertyChanging("adminPWD");
                // The string is stored exactly as given; nothing in the setter transforms it.
                this._adminPWD = StructuralObject.SetValidValue(value, true, "adminPWD");
                this.ReportPropertyChanged("adminPWD");
                this.adminPWDChanged();
            }
        }
        private string _adminPWD;
        partial void adminPWDChanging(string value);
        partial void adminPWDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> defaultCityCode {
            get {
                return this._defaultCityCode;
            }
            set {
                this.defaultCityCodeChanging(value);
                this.ReportPropertyChanging("defaultCityCode");
                // defaultCityCode accepts null or any int; no lookup against a list of codes takes
                // place here.
                this._defaultCityCode = StructuralObject.SetValidValue(value, "defaultCityCode");
                this.ReportPropertyChanged("defaultCityCode");
                this.defaultCityCodeChanged();
            }
        }
        private Nullable<int> _defaultCityCode;
        partial void defaultCityCodeChanging(Nullable<int> value);
        partial void defaultCityCodeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string defaultPermission {
            get {
                return this._defaultPermission;
            }
            set {
                this.defaultPermissionChanging(value);
                this.ReportPropertyChanging("defaultPermission");
                // Stored as a string, not a number, so any meaning of its contents is left to the
                // code that reads it.
                this._defaultPermission = StructuralObject.SetValidValue(value, true, "defaultPermission");
                this.ReportPropertyChanged("defaultPermission");
                this.defaultPermissionChanged();
            }
        }
        private string _defaultPermission;
        partial void defaultPermissionChanging(string value);
        partial void defaultPermissionChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> signCountforVacation {
            get {
                return this._signCountforVacation;
            }
            set {
                this.signCountforVacationChanging(value);
                this.ReportPropertyChanging("signCountforVacation");
                // The signature counts accept any int, including negatives, and null; no lower or
                // upper bound is enforced by these setters.
                this._signCountforVacation = StructuralObject.SetValidValue(value, "signCountforVacation");
                this.ReportPropertyChanged("signCountforVacation");
                this.signCountforVacationChanged();
            }
        }
        private Nullable<int> _signCountforVacation;
        partial void signCountforVacationChanging(Nullable<int> value);
        partial void signCountforVacationChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> signCountforMission {
            get {
                return this._signCountforMission;
            }
            set {
                this.signCountforMissionChanging(value);
                this.ReportPropertyChanging("signCountforMission");
                // Each of the four signature counts is validated on its own, and no setter
                // compares it with the others.
                this._signCountforMission = StructuralObject.SetValidValue(value, "signCountforMission");
                this.ReportPropertyChanged("signCountforMission");
                this.signCountforMissionChanged();
            }
        }
        private Nullable<int> _signCountforMission;
        partial void signCountforMissionChanging(Nullable<int> value);
        partial void signCountforMissionChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> signCountforIO {
            get {
                return this._signCountforIO;
            }
            set {
                this.signCountforIOChanging(value);
                this.ReportPropertyChanging("signCountforIO");
                // Same rule as the other signature counts: null leaves the setting unset, and 0 is
                // a value distinct from null.
                this._signCountforIO = StructuralObject.SetValidValue(value, "signCountforIO");
                this.ReportPropertyChanged("signCountforIO");
                this.signCountforIOChanged();
            }
        }
        private Nullable<int> _signCountforIO;
        partial void signCountforIOChanging(Nullable<int> value);
        partial void signCountforIOChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> signCountforExtraWork {
            get {
                return this._signCountforExtraWork;
            }
            set {
                this.signCountforExtraWorkChanging(value);
                this.ReportPropertyChanging("signCountforExtraWork");
                // Last of the four signature counts; like the rest, it fires its own notifications
                // and hooks, so changing all four produces four separate change reports.
                this._signCountforExtraWork = StructuralObject.SetValidValue(value, "signCountforExtraWork");
                this.ReportPropertyChanged("signCountforExtraWork");
                this.signCountforExtraWorkChanged();
            }
        }
        private Nullable<int> _signCountforExtraWork;
        partial void signCountforExtraWorkChanging(Nullable<int> value);
        partial void signCountforExtraWorkChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> vacationPreDay {
            get {
                return this._vacationPreDay;
            }
            set {
                this.vacationPreDayChanging(value);
                this.ReportPropertyChanging("vacationPreDay");
                // vacationPreDay and vacationEndDay are validated independently, so nothing here
                // prevents, for example, a pre-day of 10 together with an end-day of 3.
                this._vacationPreDay = StructuralObject.SetValidValue(value, "vacationPreDay");
                this.ReportPropertyChanged("vacationPreDay");
                this.vacationPreDayChanged();
            }
        }
        private Nullable<int> _vacationPreDay;
        partial void vacationPreDayChanging(Nullable<int> value);
        partial void vacationPreDayChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> vacationEndDay {
            get {
                return this._vacationEndDay;
            }
            set {
                this.vacationEndDayChanging(value);
                this.ReportPropertyChanging("vacationEndDay");
                // No relation to vacationPreDay is checked; any rule tying the two together has to
                // be placed in the Changing hooks or in the calling code.
                this._vacationEndDay = StructuralObject.SetValidValue(value, "vacationEndDay");
                this.ReportPropertyChanged("vacationEndDay");
                this.vacationEndDayChanged();
            }
        }
        private Nullable<int> _vacationEndDay;
        partial void vacationEndDayChanging(Nullable<int> value);
        partial void vacationEndDayChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> ioPreDay {
            get {
                return this._ioPreDay;
            }
            set {
                this.ioPreDayChanging(value);
                this.ReportPropertyChanging("ioPreDay");
                // ioPreDay and ioEndDay follow the same independent, unbounded pattern as the
                // vacation pair.
                this._ioPreDay = StructuralObject.SetValidValue(value, "ioPreDay");
                this.ReportPropertyChanged("ioPreDay");
                this.ioPreDayChanged();
            }
        }
        private Nullable<int> _ioPreDay;
        partial void ioPreDayChanging(Nullable<int> value);
        partial void ioPreDayChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> ioEndDay {
            get {
                return this._ioEndDay;
            }
            set {
                this.ioEndDayChanging(value);
                this.ReportPropertyChanging("ioEndDay");
                // Accepts null or any int, including negatives, just like ioPreDay.
                this._ioEndDay = StructuralObject.SetValidValue(value, "ioEndDay");
                this.ReportPropertyChanged("ioEndDay");
                this.ioEndDayChanged();
            }
        }
        private Nullable<int> _ioEndDay;
        partial void ioEndDayChanging(Nullable<int> value);
        partial void ioEndDayChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string portalAccessUserName {
            get {
                return this._portalAccessUserName;
            }
            set {
                this.portalAccessUserNameChanging(value);
                this.ReportPropertyChanging("portalAccessUserName");
                // Nullable string with no format check; it is browsable and sortable, unlike
                // portalAccessPassword below.
                this._portalAccessUserName = StructuralObject.SetValidValue(value, true, "portalAccessUserName");
                this.ReportPropertyChanged("portalAccessUserName");
                this.portalAccessUserNameChanged();
            }
        }
        private string _portalAccessUserName;
        partial void portalAccessUserNameChanging(string value);
        partial void portalAccessUserNameChanged();
        
        /// <summary>
        /// Unlike the other fields here, this property is not exposed as a browsable, sortable
        /// report field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(false)]
        [ReportGeneratorAttribute(IsBrowsable=false, IsSystemProperty=true)]
        [Sortable(false)]
        public string portalAccessPassword {
            get {
                return this._portalAccessPassword;
            }
            set {
                // Runs the usual hook and notification sequence, so listeners on this entity are
                // told of portalAccessPassword changes just as for any other column.
                this.portalAccessPasswordChanging(value);
                this.ReportPropertyChanging("portalAccessPassword");
                this._portalAccessPassword = StructuralObject.SetValidValue(value, true, "portalAccessPassword");
                this.ReportPropertyChanged("portalAccessPassword");
                this.portalAccessPasswordChanged();
            }
        }
        private string _portalAccessPassword;
        partial void portalAccessPasswordChanging(string value);
        partial void portalAccessPasswordChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string portalHomePage {
            get {
                return this._portalHomePage;
            }
            set {
                this.portalHomePageChanging(value);
                this.ReportPropertyChanging("portalHomePage");
                // Stored as text with no check that it forms a valid address; whatever string is
                // assigned is kept.
                this._portalHomePage = StructuralObject.SetValidValue(value, true, "portalHomePage");
                this.ReportPropertyChanged("portalHomePage");
                this.portalHomePageChanged();
            }
        }
        private string _portalHomePage;
        partial void portalHomePageChanging(string value);
        partial void portalHomePageChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string portalErrorPage {
            get {
                return this._portalErrorPage;
            }
            set {
                this.portalErrorPageChanging(value);
                this.ReportPropertyChanging("portalErrorPage");
                // Same unchecked nullable-string handling as portalHomePage.
                this._portalErrorPage = StructuralObject.SetValidValue(value, true, "portalErrorPage");
                this.ReportPropertyChanged("portalErrorPage");
                this.portalErrorPageChanged();
            }
        }
        private string _portalErrorPage;
        partial void portalErrorPageChanging(string value);
        partial void portalErrorPageChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<byte> LogOutMode {
            get {
                return this._LogOutMode;
            }
            set {
                this.LogOutModeChanging(value);
                this.ReportPropertyChanging("LogOutMode");
                // LogOutMode is a Nullable<byte>, so it holds null or 0 through 255, with no
                // narrower set of values enforced here.
                this._LogOutMode = StructuralObject.SetValidValue(value, "LogOutMode");
                this.ReportPropertyChanged("LogOutMode");
                this.LogOutModeChanged();
            }
        }
        /// <summary>
        /// Starts as null until assigned; 0 is a separate stored value.
        /// </summary>
        private Nullable<byte> _LogOutMode;
        partial void LogOutModeChanging(Nullable<byte> value);
        partial void LogOutModeChanged();
    }
    
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="webSection")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public partial class webSection : EntityObject {
        /// <summary>
        /// webSection has the single key id; sectionCode, sectionName and perno are ordinary
        /// nullable columns, so nothing at this level stops two sections from sharing a code or
        /// name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public int id {
            get {
                return this._id;
            }
            set {
                // Same equality guard as the other keys, keeping an attached entity from reporting
                // a change when its current key is assigned again.
                if ((this._id != value)) {
                    this.idChanging(value);
                    this.ReportPropertyChanging("id");
                    // Any int is accepted as the key, and 0 is also the value left in place when
                    // the key is never set.
                    this._id = StructuralObject.SetValidValue(value, "id");
                    this.ReportPropertyChanged("id");
                    this.idChanged();
                }
            }
        }
        private int _id;
        partial void idChanging(int value);
        partial void idChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string sectionCode {
            get {
                return this._sectionCode;
            }
            set {
                this.sectionCodeChanging(value);
                this.ReportPropertyChanging("sectionCode");
                // sectionCode is not part of the entity key, so duplicates are not detected by the
                // change tracker and can only be rejected elsewhere.
                this._sectionCode = StructuralObject.SetValidValue(value, true, "sectionCode");
                this.ReportPropertyChanged("sectionCode");
                this.sectionCodeChanged();
            }
        }
        private string _sectionCode;
        partial void sectionCodeChanging(string value);
        partial void sectionCodeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string sectionName {
            get {
                return this._sectionName;
            }
            set {
                this.sectionNameChanging(value);
                this.ReportPropertyChanging("sectionName");
                // Nullable, with no length or content check in the setter.
                this._sectionName = StructuralObject.SetValidValue(value, true, "sectionName");
                this.ReportPropertyChanged("sectionName");
                this.sectionNameChanged();
            }
        }
        private string _sectionName;
        partial void sectionNameChanging(string value);
        partial void sectionNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string perno {
            get {
                return this._perno;
            }
            set {
                this.pernoChanging(value);
                this.ReportPropertyChanging("perno");
                // perno is a nullable string with no navigation property or association declared
                // here, so any link to PERNO in webClockDmp can only be made by comparing values.
                this._perno = StructuralObject.SetValidValue(value, true, "perno");
                this.ReportPropertyChanged("perno");
                this.pernoChanged();
            }
        }
        private string _perno;
        partial void pernoChanging(string value);
        partial void pernoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> MorApproveCode {
            get {
                return this._MorApproveCode;
            }
            set {
                this.MorApproveCodeChanging(value);
                this.ReportPropertyChanging("MorApproveCode");
                // The four approve codes are separate Nullable<int> columns; each accepts null or
                // any int and is not compared with the others.
                this._MorApproveCode = StructuralObject.SetValidValue(value, "MorApproveCode");
                this.ReportPropertyChanged("MorApproveCode");
                this.MorApproveCodeChanged();
            }
        }
        private Nullable<int> _MorApproveCode;
        partial void MorApproveCodeChanging(Nullable<int> value);
        partial void MorApproveCodeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> MamApproveCode {
            get {
                return this._MamApproveCode;
            }
            set {
                this.MamApproveCodeChanging(value);
                this.ReportPropertyChanging("MamApproveCode");
                // Same handling as MorApproveCode: null passes through, and 0 is stored as a value
                // distinct from null.
                this._MamApproveCode = StructuralObject.SetValidValue(value, "MamApproveCode");
                this.ReportPropertyChanged("MamApproveCode");
                this.MamApproveCodeChanged();
            }
        }
        private Nullable<int> _MamApproveCode;
        partial void MamApproveCodeChanging(Nullable<int> value);
        partial void MamApproveCodeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> IOApproveCode {
            get {
                return this._IOApproveCode;
            }
            set {
                this.IOApproveCodeChanging(value);
                this.ReportPropertyChanging("IOApproveCode");
                // Independent of the other approve codes; setting it raises only its own
                // IOApproveCode notifications.
                this._IOApproveCode = StructuralObject.SetValidValue(value, "IOApproveCode");
                this.ReportPropertyChanged("IOApproveCode");
                this.IOApproveCodeChanged();
            }
        }
        private Nullable<int> _IOApproveCode;
        partial void IOApproveCodeChanging(Nullable<int> value);
        partial void IOApproveCodeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> ExtraWorkApproveCode {
            get {
                return this._ExtraWorkApproveCode;
            }
            set {
                this.ExtraWorkApproveCodeChanging(value);
                this.ReportPropertyChanging("ExtraWorkApproveCode");
                // Last of the approve codes; like the others, it accepts any int, including
                // negatives.
                this._ExtraWorkApproveCode = StructuralObject.SetValidValue(value, "ExtraWorkApproveCode");
                this.ReportPropertyChanged("ExtraWorkApproveCode");
                this.ExtraWorkApproveCodeChanged();
            }
        }
        private Nullable<int> _ExtraWorkApproveCode;
        partial void ExtraWorkApproveCodeChanging(Nullable<int> value);
        partial void ExtraWorkApproveCodeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public string adminPermission {
            get {
                return this._adminPermission;
            }
            set {
                this.adminPermissionChanging(value);
                this.ReportPropertyChanging("adminPermission");
                // Stored as a free-form nullable string; no parsing of its contents takes place in
                // this class.
                this._adminPermission = StructuralObject.SetValidValue(value, true, "adminPermission");
                this.ReportPropertyChanged("adminPermission");
                this.adminPermissionChanged();
            }
        }
        private string _adminPermission;
        partial void adminPermissionChanging(string value);
        partial void adminPermissionChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<bool> isManager {
            get {
                return this._isManager;
            }
            set {
                this.isManagerChanging(value);
                this.ReportPropertyChanging("isManager");
                // Tri-state like isTransfer: readers must handle null as well as true and false.
                this._isManager = StructuralObject.SetValidValue(value, "isManager");
                this.ReportPropertyChanged("isManager");
                this.isManagerChanged();
            }
        }
        /// <summary>
        /// Starts as null on a new instance, not false.
        /// </summary>
        private Nullable<bool> _isManager;
        partial void isManagerChanging(Nullable<bool> value);
        partial void isManagerChanged();
    }
    
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="webSectionDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public partial class webSectionDetail : EntityObject {
        /// <summary>
        /// webSectionDetail's only key column is webSectionID, so one ObjectContext can track at
        /// most one webSectionDetail per webSectionID value; attaching a second instance with the
        /// same key conflicts with the first.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public int webSectionID {
            get {
                return this._webSectionID;
            }
            set {
                // The guard lets the same webSectionID be assigned again without touching change
                // tracking; only a different value goes through the key-change path in
                // ReportPropertyChanging.
                if ((this._webSectionID != value)) {
                    this.webSectionIDChanging(value);
                    this.ReportPropertyChanging("webSectionID");
                    // Any int is accepted, and no check confirms that a webSection with this id
                    // exists.
                    this._webSectionID = StructuralObject.SetValidValue(value, "webSectionID");
                    this.ReportPropertyChanged("webSectionID");
                    this.webSectionIDChanged();
                }
            }
        }
        private int _webSectionID;
        partial void webSectionIDChanging(int value);
        partial void webSectionIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> pageKind {
            get {
                return this._pageKind;
            }
            set {
                this.pageKindChanging(value);
                this.ReportPropertyChanging("pageKind");
                // pageKind accepts null or any int; the setter enforces no range of kinds.
                this._pageKind = StructuralObject.SetValidValue(value, "pageKind");
                this.ReportPropertyChanged("pageKind");
                this.pageKindChanged();
            }
        }
        private Nullable<int> _pageKind;
        partial void pageKindChanging(Nullable<int> value);
        partial void pageKindChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> Code {
            get {
                return this._Code;
            }
            set {
                this.CodeChanging(value);
                this.ReportPropertyChanging("Code");
                // Code is a Nullable<int> column distinct from the key, so several details could
                // share the same Code.
                this._Code = StructuralObject.SetValidValue(value, "Code");
                this.ReportPropertyChanged("Code");
                this.CodeChanged();
            }
        }
        private Nullable<int> _Code;
        partial void CodeChanging(Nullable<int> value);
        partial void CodeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName()]
        [System.ComponentModel.Browsable(true)]
        [ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [Sortable(true)]
        public Nullable<int> statusCode {
            get {
                return this._statusCode;
            }
            set {
                this.statusCodeChanging(value);
                this.ReportPropertyChanging("statusCode");
                // statusCode, like every non-key property of webSectionDetail, is nullable and
                // passes through SetValidValue without a check.
                this._statusCode = StructuralObject.SetValidValue(value, "statusCode");
                this.ReportPropertyChanged("statusCode");
                this.statusCodeChanged();
            }
        }
        /// <summary>
        /// Holds null until assigned; as with the other nullable ints, 0 is a separate stored
        /// value.
        /// </summary>
        private Nullable<int> _statusCode;
        partial void statusCodeChanging(Nullable<int> value);
        partial void statusCodeChanged();
    }
}
