/*
 * Declares SYSTEM, an Entity Framework entity mapped to the ChookaModel conceptual model, holding
 * one record's scalar values as plain data with no behavior. Every property is an auto-implemented
 * get/set pair, so reading or writing one runs no code beyond storing the value, and nothing in
 * the class ties one property to another. Each property carries the same five attributes:
 * System.ComponentModel's Browsable and DisplayName, EF's EdmScalarProperty mapping attribute, and
 * the custom Sortable and ReportGenerator attributes, which code reflecting over the type can
 * read. Elapse is the only property mapped as the entity key.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    /// <summary>
    /// EdmEntityType binds this class to the conceptual entity named SYSTEM in the ChookaModel
    /// namespace, and deriving from EntityObject lets an EF ObjectContext track instances.
    /// DataContract with IsReference=true makes the data contract serializer write object
    /// identifiers, so an instance reached twice in one graph is written once and read back as one
    /// shared object. DisplayName is given no text here.
    /// </summary>
    [DataContract(IsReference=true), DisplayName, EdmEntityType(NamespaceName="ChookaModel", Name="SYSTEM")]
    public class SYSTEM : EntityObject
    {
        /// <summary>
        /// On every property below, the order in which the attributes are listed varies; C# gives
        /// attribute order no meaning, so reordering them changes nothing. Only the arguments
        /// matter, and apart from EdmScalarProperty on Elapse, every property carries the same
        /// arguments.
        /// </summary>
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), Browsable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Dir { get; set; }

        /// <summary>
        /// Round, RoundVal and RoundBound are three separate nullable decimals, and this class
        /// keeps no relation between them. Null and zero are distinct values here: a column with no
        /// value reads back as null, not 0.
        /// </summary>
        [DisplayName, Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public decimal? Round { get; set; }

        [Sortable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public decimal? RoundVal { get; set; }

        [Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName, Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public decimal? RoundBound { get; set; }

        /// <summary>
        /// Elapse is the entity key: EntityKeyProperty=true with IsNullable=false, matching its
        /// non-nullable decimal type, so it always has a value and defaults to 0 on a new instance.
        /// In one ObjectContext, two SYSTEM objects with the same Elapse stand for the same entity.
        /// Decimal equality ignores scale, so 5m and 5.0m compare as equal.
        /// </summary>
        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DisplayName]
        public decimal Elapse { get; set; }

        /// <summary>
        /// NightBegin and NightEnd are stored as strings with no parsing or format check in this
        /// class, so any value, including null or empty, is accepted and returned unchanged.
        /// </summary>
        [Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string NightBegin { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public string NightEnd { get; set; }

        /// <summary>
        /// Period1B through Period12E form twelve B/E pairs of strings. The class does not compare
        /// a B value with its E value, so a pair whose E sorts before its B is stored as given. If
        /// these values are compared as strings, the order follows characters, not numbers:
        /// ordinally "10" sorts before "9".
        /// </summary>
        [Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public string Period1B { get; set; }

        [Sortable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period1E { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true)]
        public string Period2B { get; set; }

        [DisplayName, Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period2E { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName, Sortable(true)]
        public string Period3B { get; set; }

        [Sortable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true)]
        public string Period3E { get; set; }

        [Sortable(true), DisplayName, Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period4B { get; set; }

        [DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period4E { get; set; }

        [DisplayName, Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period5B { get; set; }

        [Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period5E { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public string Period6B { get; set; }

        [Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period6E { get; set; }

        [DisplayName, Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Period7B { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), DisplayName, Sortable(true)]
        public string Period7E { get; set; }

        [DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Period8B { get; set; }

        [DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true), Sortable(true)]
        public string Period8E { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), DisplayName, Browsable(true)]
        public string Period9B { get; set; }

        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Period9E { get; set; }

        [Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, Sortable(true)]
        public string Period10B { get; set; }

        [Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, Sortable(true)]
        public string Period10E { get; set; }

        [Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName]
        public string Period11B { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), DisplayName]
        public string Period11E { get; set; }

        [Sortable(true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName]
        public string Period12B { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), Browsable(true), DisplayName]
        public string Period12E { get; set; }

        /// <summary>
        /// Hushmand and Usekeys are independent nullable decimals with no range check, so negative
        /// or fractional values pass through as set.
        /// </summary>
        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public decimal? Hushmand { get; set; }

        [Sortable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true)]
        public decimal? Usekeys { get; set; }

        /// <summary>
        /// NumYears is a nullable decimal while Years is a string; nothing here keeps the two
        /// consistent with each other.
        /// </summary>
        [Browsable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true)]
        public decimal? NumYears { get; set; }

        [DisplayName, Sortable(true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Years { get; set; }

        /// <summary>
        /// A_Type through D_Type are four strings, and A_Code through D_Code below are four
        /// nullable decimals. Matching letters share a prefix only; the class does not link a type
        /// to its code.
        /// </summary>
        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName, Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string A_Type { get; set; }

        [Sortable(true), DisplayName, Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string B_Type { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true)]
        public string C_Type { get; set; }

        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string D_Type { get; set; }

        /// <summary>
        /// A_Code is nullable, so a reader has to handle null before using it as a number; with
        /// decimal? arithmetic, null plus 1 gives null.
        /// </summary>
        [DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public decimal? A_Code { get; set; }

        [DisplayName, Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true)]
        public decimal? B_Code { get; set; }

        [Browsable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true)]
        public decimal? C_Code { get; set; }

        [DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public decimal? D_Code { get; set; }

        /// <summary>
        /// StartMorLeft is a nullable decimal and the only property in the class with that prefix;
        /// it has no default beyond null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), DisplayName]
        public decimal? StartMorLeft { get; set; }

        /// <summary>
        /// LBackupDate and LBackupTime are two separate strings. Combining them into one point in
        /// time, and handling a case where only one is set, falls to whatever code reads them.
        /// </summary>
        [Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public string LBackupDate { get; set; }

        [Sortable(true), DisplayName, Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string LBackupTime { get; set; }

        /// <summary>
        /// RamezanStart and RamezanEnd are a start/end pair of strings with no ordering check
        /// between them.
        /// </summary>
        [Sortable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string RamezanStart { get; set; }

        [Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string RamezanEnd { get; set; }

        /// <summary>
        /// Mor_Code1 through Mor_Code8 are eight parallel string slots. Each one is read and
        /// written on its own, so a null slot between filled ones is kept as null.
        /// </summary>
        [Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName]
        public string Mor_Code1 { get; set; }

        [Sortable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true)]
        public string Mor_Code2 { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), DisplayName, Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Mor_Code3 { get; set; }

        [Sortable(true), DisplayName, Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Mor_Code4 { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), DisplayName]
        public string Mor_Code5 { get; set; }

        [Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public string Mor_Code6 { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Mor_Code7 { get; set; }

        [DisplayName, Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Mor_Code8 { get; set; }

        /// <summary>
        /// Mam_Code1 through Mam_Code8 are a second set of eight string slots, with the same
        /// behavior as the Mor_Code slots and no link to them.
        /// </summary>
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), DisplayName]
        public string Mam_Code1 { get; set; }

        [Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true)]
        public string Mam_Code2 { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), DisplayName, Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Mam_Code3 { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true), Sortable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Mam_Code4 { get; set; }

        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true)]
        public string Mam_Code5 { get; set; }

        [Browsable(true), Sortable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Mam_Code6 { get; set; }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), Browsable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string Mam_Code7 { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, Browsable(true)]
        public string Mam_Code8 { get; set; }

        /// <summary>
        /// ContinueDumping is a nullable bool, so it has three states: true, false and null. A test
        /// like ContinueDumping == true is false for both false and null.
        /// </summary>
        [Browsable(true), Sortable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public bool? ContinueDumping { get; set; }

        /// <summary>
        /// Timeout is a nullable decimal. No unit is fixed by this class, and null and 0 are
        /// distinct values.
        /// </summary>
        [Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), DisplayName]
        public decimal? Timeout { get; set; }

        /// <summary>
        /// BackGroundPic holds a byte array by reference. The setter stores the array the caller
        /// passed, so later changes to that array are seen through this property. It may be null,
        /// since IsNullable=true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true)]
        public byte[] BackGroundPic { get; set; }

        /// <summary>
        /// BackGroundPicVisible is a three-state nullable bool kept separately from BackGroundPic,
        /// so it can be true while BackGroundPic is null.
        /// </summary>
        [Browsable(true), Sortable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public bool? BackGroundPicVisible { get; set; }

        /// <summary>
        /// MaxServiceLate, MaxMor and MaxPresence are independent nullable decimal limits. Null
        /// here means no stored value, not zero.
        /// </summary>
        [DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public decimal? MaxServiceLate { get; set; }

        [Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true)]
        public decimal? MaxMor { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public decimal? MaxPresence { get; set; }

        /// <summary>
        /// MaxAbsence and MinAbsence are not checked against each other: setting MinAbsence to 30
        /// and MaxAbsence to 10 stores both values unchanged.
        /// </summary>
        [Browsable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true)]
        public decimal? MaxAbsence { get; set; }

        /// <summary>
        /// MinAbsence follows the same nullable-decimal rules as the other limit values in this
        /// class.
        /// </summary>
        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public decimal? MinAbsence { get; set; }

        /// <summary>
        /// BeforeEnter, AfterEnter, BeforeExit and AfterExit are four separate nullable decimals,
        /// with no sign or range check applied on assignment.
        /// </summary>
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), DisplayName, Browsable(true)]
        public decimal? BeforeEnter { get; set; }

        [Sortable(true), Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public decimal? AfterEnter { get; set; }

        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public decimal? BeforeExit { get; set; }

        [Browsable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true), DisplayName]
        public decimal? AfterExit { get; set; }

        /// <summary>
        /// PReadInterval is a nullable decimal with no lower bound enforced here, so 0 or a
        /// negative value is stored as given.
        /// </summary>
        [Browsable(true), DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true)]
        public decimal? PReadInterval { get; set; }

        /// <summary>
        /// Exd is a plain nullable string column with no format rule in this class.
        /// </summary>
        [ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Sortable(true)]
        public string Exd { get; set; }

        /// <summary>
        /// PDumpWithImage and PNotDumpFingImage are declared as nullable decimals rather than
        /// bools, so they can hold any decimal value as well as null.
        /// </summary>
        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DisplayName]
        public decimal? PDumpWithImage { get; set; }

        [Sortable(true), Browsable(true), DisplayName, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public decimal? PNotDumpFingImage { get; set; }

        /// <summary>
        /// AddressURL and TextURL are stored as strings. No URI parsing or validation happens here,
        /// so malformed text is accepted.
        /// </summary>
        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true), DisplayName]
        public string AddressURL { get; set; }

        [DisplayName, Browsable(true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        public string TextURL { get; set; }

        /// <summary>
        /// MorTransfer and MisTransfer are independent nullable strings with no relation kept
        /// between them.
        /// </summary>
        [Sortable(true), Browsable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), DisplayName]
        public string MorTransfer { get; set; }

        [DisplayName, ReportGenerator(IsBrowsable=true, IsSystemProperty=true), Sortable(true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true)]
        public string MisTransfer { get; set; }

        /// <summary>
        /// EnableSystemLog is a nullable decimal rather than a bool, so readers compare it
        /// numerically and have to handle null.
        /// </summary>
        [Sortable(true), ReportGenerator(IsBrowsable=true, IsSystemProperty=true), EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), Browsable(true), DisplayName]
        public decimal? EnableSystemLog { get; set; }
    }
}
