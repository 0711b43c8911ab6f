//------------------------------------------------------------------------------
// Strongly-typed resource class for BrirariaResourceManager.resx (the texts the API and its library
// show; the same texts as WebKart's talriVanResource).
//------------------------------------------------------------------------------

namespace WebKartLib.Properties {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BrirariaResourceManager {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal BrirariaResourceManager() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WebKartLib.Properties.BrirariaResourceManager", typeof(BrirariaResourceManager).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string approveRequest {
            get {
                return ResourceManager.GetString("approveRequest", resourceCulture);
            }
        }
        
        public static string Between {
            get {
                return ResourceManager.GetString("Between", resourceCulture);
            }
        }
        
        public static string canNotAccessThisPerson {
            get {
                return ResourceManager.GetString("canNotAccessThisPerson", resourceCulture);
            }
        }
        
        public static string CanNotAddVacationAfterHoliday {
            get {
                return ResourceManager.GetString("CanNotAddVacationAfterHoliday", resourceCulture);
            }
        }
        
        public static string CanNotAddVacationInHoliday {
            get {
                return ResourceManager.GetString("CanNotAddVacationInHoliday", resourceCulture);
            }
        }
        
        public static string CompareDates {
            get {
                return ResourceManager.GetString("CompareDates", resourceCulture);
            }
        }
        
        public static string CompareTimes {
            get {
                return ResourceManager.GetString("CompareTimes", resourceCulture);
            }
        }
        
        public static string dateDifferenceMoreThanOneYear {
            get {
                return ResourceManager.GetString("dateDifferenceMoreThanOneYear", resourceCulture);
            }
        }
        
        public static string dateMustbeinSameYear {
            get {
                return ResourceManager.GetString("dateMustbeinSameYear", resourceCulture);
            }
        }
        
        public static string deletedRequest {
            get {
                return ResourceManager.GetString("deletedRequest", resourceCulture);
            }
        }
        
        public static string deleteRequest {
            get {
                return ResourceManager.GetString("deleteRequest", resourceCulture);
            }
        }
        
        public static string dublicateWithAskAbsence {
            get {
                return ResourceManager.GetString("dublicateWithAskAbsence", resourceCulture);
            }
        }
        
        public static string dublicateWithAskMission {
            get {
                return ResourceManager.GetString("dublicateWithAskMission", resourceCulture);
            }
        }
        
        public static string dublicateWithClockDmp {
            get {
                return ResourceManager.GetString("dublicateWithClockDmp", resourceCulture);
            }
        }
        
        public static string dublicateWithDayExPrm {
            get {
                return ResourceManager.GetString("dublicateWithDayExPrm", resourceCulture);
            }
        }
        
        public static string dublicateWithDayMam {
            get {
                return ResourceManager.GetString("dublicateWithDayMam", resourceCulture);
            }
        }
        
        public static string dublicateWithDayMor {
            get {
                return ResourceManager.GetString("dublicateWithDayMor", resourceCulture);
            }
        }
        
        public static string dublicateWithMission {
            get {
                return ResourceManager.GetString("dublicateWithMission", resourceCulture);
            }
        }
        
        public static string dublicateWithMorakhasi {
            get {
                return ResourceManager.GetString("dublicateWithMorakhasi", resourceCulture);
            }
        }
        
        public static string dublicateWithPersonelsExtraWork {
            get {
                return ResourceManager.GetString("dublicateWithPersonelsExtraWork", resourceCulture);
            }
        }
        
        public static string dublicateWithwebClockDmp {
            get {
                return ResourceManager.GetString("dublicateWithwebClockDmp", resourceCulture);
            }
        }
        
        public static string dublicateWithwebExtraWorkRequest {
            get {
                return ResourceManager.GetString("dublicateWithwebExtraWorkRequest", resourceCulture);
            }
        }
        
        public static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        public static string fillDropListOrPerno {
            get {
                return ResourceManager.GetString("fillDropListOrPerno", resourceCulture);
            }
        }
        
        public static string functionDone {
            get {
                return ResourceManager.GetString("functionDone", resourceCulture);
            }
        }
        
        public static string HasLimitationOnVacation {
            get {
                return ResourceManager.GetString("HasLimitationOnVacation", resourceCulture);
            }
        }
        
        public static string hasNoPrjRule {
            get {
                return ResourceManager.GetString("hasNoPrjRule", resourceCulture);
            }
        }
        
        public static string InsuficentPerivilageForApproveDenyReturnRequest {
            get {
                return ResourceManager.GetString("InsuficentPerivilageForApproveDenyReturnRequest", resourceCulture);
            }
        }
        
        public static string inValidUserName {
            get {
                return ResourceManager.GetString("inValidUserName", resourceCulture);
            }
        }
        
        public static string IoNotInRange {
            get {
                return ResourceManager.GetString("IoNotInRange", resourceCulture);
            }
        }
        
        public static string ioWrongDate {
            get {
                return ResourceManager.GetString("ioWrongDate", resourceCulture);
            }
        }
        
        public static string IsMorThanHourlyVacationPerYearLimitation {
            get {
                return ResourceManager.GetString("IsMorThanHourlyVacationPerYearLimitation", resourceCulture);
            }
        }
        
        public static string LimitOnMaxSumTimmingMissionTimeLength {
            get {
                return ResourceManager.GetString("LimitOnMaxSumTimmingMissionTimeLength", resourceCulture);
            }
        }
        
        public static string LimitOnTimmingMissionTimeLength {
            get {
                return ResourceManager.GetString("LimitOnTimmingMissionTimeLength", resourceCulture);
            }
        }
        
        public static string locationLenght {
            get {
                return ResourceManager.GetString("locationLenght", resourceCulture);
            }
        }
        
        public static string maxIoRequestInPeriod {
            get {
                return ResourceManager.GetString("maxIoRequestInPeriod", resourceCulture);
            }
        }
        
        public static string MaxmimumLimitationOfMissionCountOnPeriod {
            get {
                return ResourceManager.GetString("MaxmimumLimitationOfMissionCountOnPeriod", resourceCulture);
            }
        }
        
        public static string MaxmimumLimitationOfVacation {
            get {
                return ResourceManager.GetString("MaxmimumLimitationOfVacation", resourceCulture);
            }
        }
        
        public static string MaxmimumLimitationOfVacationCountOnPeriod {
            get {
                return ResourceManager.GetString("MaxmimumLimitationOfVacationCountOnPeriod", resourceCulture);
            }
        }
        
        public static string MaxmimumLimitationOfVacationOnPeriod {
            get {
                return ResourceManager.GetString("MaxmimumLimitationOfVacationOnPeriod", resourceCulture);
            }
        }
        
        public static string monthWorkNotExist {
            get {
                return ResourceManager.GetString("monthWorkNotExist", resourceCulture);
            }
        }
        
        public static string noData {
            get {
                return ResourceManager.GetString("noData", resourceCulture);
            }
        }
        
        public static string NotExistInfo {
            get {
                return ResourceManager.GetString("NotExistInfo", resourceCulture);
            }
        }
        
        public static string notExistingPerson {
            get {
                return ResourceManager.GetString("notExistingPerson", resourceCulture);
            }
        }
        
        public static string notValidFunction {
            get {
                return ResourceManager.GetString("notValidFunction", resourceCulture);
            }
        }
        
        public static string periodWorlNotExist {
            get {
                return ResourceManager.GetString("periodWorlNotExist", resourceCulture);
            }
        }
        
        public static string rejectRequest {
            get {
                return ResourceManager.GetString("rejectRequest", resourceCulture);
            }
        }
        
        public static string requestRegister {
            get {
                return ResourceManager.GetString("requestRegister", resourceCulture);
            }
        }
        
        public static string returnRequest {
            get {
                return ResourceManager.GetString("returnRequest", resourceCulture);
            }
        }
        
        public static string SelectedPersonNotFound {
            get {
                return ResourceManager.GetString("SelectedPersonNotFound", resourceCulture);
            }
        }
        
        public static string vacationNotinRange {
            get {
                return ResourceManager.GetString("vacationNotinRange", resourceCulture);
            }
        }
        
        public static string WorkInYearDbNotFound {
            get {
                return ResourceManager.GetString("WorkInYearDbNotFound", resourceCulture);
            }
        }
        
        public static string wrongDate {
            get {
                return ResourceManager.GetString("wrongDate", resourceCulture);
            }
        }
        
        public static string wrongTime {
            get {
                return ResourceManager.GetString("wrongTime", resourceCulture);
            }
        }
        
        public static string YouShouldFillTheExtraWorkComment {
            get {
                return ResourceManager.GetString("YouShouldFillTheExtraWorkComment", resourceCulture);
            }
        }
    }
}
