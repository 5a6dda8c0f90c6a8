namespace jp.co.selsatro.WorkingHours.Client.ClientLib.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class TerminalMst : IcDto {
        
        private string clientIdField;
        
        private int terminalNoField;
        
        private string terminalIdField;
        
        private string terminalKeyField;
        
        private string terminalNameField;
        
        private int officeNoField;
        
        private string officeIdField;
        
        private string officeNameField;
        
        /// <remarks/>
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public int TerminalNo {
            get {
                return this.terminalNoField;
            }
            set {
                this.terminalNoField = value;
            }
        }
        
        /// <remarks/>
        public string TerminalId {
            get {
                return this.terminalIdField;
            }
            set {
                this.terminalIdField = value;
            }
        }
        
        /// <remarks/>
        public string TerminalKey {
            get {
                return this.terminalKeyField;
            }
            set {
                this.terminalKeyField = value;
            }
        }
        
        /// <remarks/>
        public string TerminalName {
            get {
                return this.terminalNameField;
            }
            set {
                this.terminalNameField = value;
            }
        }
        
        /// <remarks/>
        public int OfficeNo {
            get {
                return this.officeNoField;
            }
            set {
                this.officeNoField = value;
            }
        }
        
        /// <remarks/>
        public string OfficeId {
            get {
                return this.officeIdField;
            }
            set {
                this.officeIdField = value;
            }
        }
        
        /// <remarks/>
        public string OfficeName {
            get {
                return this.officeNameField;
            }
            set {
                this.officeNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientMst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InformationMst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonDto))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TerminalMst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserLoginMst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserMst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorktimeMst))]
    public abstract class IcDto {
        
        private System.DateTime createDateTimeField;
        
        private System.DateTime updateDateTimeField;
        
        private bool deleteFlgField;
        
        private string orderFieldField;
        
        private string orderDirectionField;
        
        /// <remarks/>
        public System.DateTime CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateDateTime {
            get {
                return this.updateDateTimeField;
            }
            set {
                this.updateDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool DeleteFlg {
            get {
                return this.deleteFlgField;
            }
            set {
                this.deleteFlgField = value;
            }
        }
        
        /// <remarks/>
        public string OrderField {
            get {
                return this.orderFieldField;
            }
            set {
                this.orderFieldField = value;
            }
        }
        
        /// <remarks/>
        public string OrderDirection {
            get {
                return this.orderDirectionField;
            }
            set {
                this.orderDirectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class InformationMst : IcDto {
        
        private string clientIdField;
        
        private string informationField;
        
        /// <remarks/>
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public string Information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserLoginMst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserMst))]
    public class PersonDto : IcDto {
        
        private string clientIdField;
        
        private string clientKeyField;
        
        private string clientWebKeyField;
        
        private System.Nullable<int> officeNoField;
        
        private string officeIdField;
        
        private string officeNameField;
        
        private string mailAddressField;
        
        private int adminTypeField;
        
        private string joinCompanyDateField;
        
        private string opeiont01Field;
        
        private string opeiont02Field;
        
        private string opeiont03Field;
        
        private string opeiont04Field;
        
        private string opeiont05Field;
        
        private float daysOfPaidHolidayField;
        
        /// <remarks/>
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public string ClientKey {
            get {
                return this.clientKeyField;
            }
            set {
                this.clientKeyField = value;
            }
        }
        
        /// <remarks/>
        public string ClientWebKey {
            get {
                return this.clientWebKeyField;
            }
            set {
                this.clientWebKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OfficeNo {
            get {
                return this.officeNoField;
            }
            set {
                this.officeNoField = value;
            }
        }
        
        /// <remarks/>
        public string OfficeId {
            get {
                return this.officeIdField;
            }
            set {
                this.officeIdField = value;
            }
        }
        
        /// <remarks/>
        public string OfficeName {
            get {
                return this.officeNameField;
            }
            set {
                this.officeNameField = value;
            }
        }
        
        /// <remarks/>
        public string MailAddress {
            get {
                return this.mailAddressField;
            }
            set {
                this.mailAddressField = value;
            }
        }
        
        /// <remarks/>
        public int AdminType {
            get {
                return this.adminTypeField;
            }
            set {
                this.adminTypeField = value;
            }
        }
        
        /// <remarks/>
        public string JoinCompanyDate {
            get {
                return this.joinCompanyDateField;
            }
            set {
                this.joinCompanyDateField = value;
            }
        }
        
        /// <remarks/>
        public string Opeiont01 {
            get {
                return this.opeiont01Field;
            }
            set {
                this.opeiont01Field = value;
            }
        }
        
        /// <remarks/>
        public string Opeiont02 {
            get {
                return this.opeiont02Field;
            }
            set {
                this.opeiont02Field = value;
            }
        }
        
        /// <remarks/>
        public string Opeiont03 {
            get {
                return this.opeiont03Field;
            }
            set {
                this.opeiont03Field = value;
            }
        }
        
        /// <remarks/>
        public string Opeiont04 {
            get {
                return this.opeiont04Field;
            }
            set {
                this.opeiont04Field = value;
            }
        }
        
        /// <remarks/>
        public string Opeiont05 {
            get {
                return this.opeiont05Field;
            }
            set {
                this.opeiont05Field = value;
            }
        }
        
        /// <remarks/>
        public float DaysOfPaidHoliday {
            get {
                return this.daysOfPaidHolidayField;
            }
            set {
                this.daysOfPaidHolidayField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserMst))]
    public class UserLoginMst : PersonDto {
        
        private System.Nullable<int> userNoField;
        
        private string userNameField;
        
        private string userIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserNo {
            get {
                return this.userNoField;
            }
            set {
                this.userNoField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UserMst : UserLoginMst {
        
        private string employeeNoField;
        
        private EnumEmployeStatus employeStatusField;
        
        private EnumUserType userTypeField;
        
        private string userLoginIdField;
        
        private string userLoginPasswordField;
        
        private string mobileMailAddressField;
        
        private string mobileAuthKeyField;
        
        private bool quickLoginFlgField;
        
        private string deviceIdField;
        
        private int icNoField;
        
        private string icIdField;
        
        private int icCardTypeField;
        
        private string icCardTypeNameField;
        
        private int mainSectionNoField;
        
        private string mainSectionNameField;
        
        private int mainPositionNoField;
        
        private string shiftTargetField;
        
        private string contactInfoField;
        
        private string twitterScreenNameField;
        
        private int week_01Field;
        
        private int week_02Field;
        
        private int week_03Field;
        
        private int week_04Field;
        
        private int week_05Field;
        
        private int week_06Field;
        
        private int week_07Field;
        
        private int trans_Work_NoField;
        
        private int menuIdNoField;
        
        private string alexaUserNoField;
        
        private System.Nullable<int> weeklyWorkingDaysField;
        
        /// <remarks/>
        public string EmployeeNo {
            get {
                return this.employeeNoField;
            }
            set {
                this.employeeNoField = value;
            }
        }
        
        /// <remarks/>
        public EnumEmployeStatus EmployeStatus {
            get {
                return this.employeStatusField;
            }
            set {
                this.employeStatusField = value;
            }
        }
        
        /// <remarks/>
        public EnumUserType UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        /// <remarks/>
        public string UserLoginId {
            get {
                return this.userLoginIdField;
            }
            set {
                this.userLoginIdField = value;
            }
        }
        
        /// <remarks/>
        public string UserLoginPassword {
            get {
                return this.userLoginPasswordField;
            }
            set {
                this.userLoginPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string MobileMailAddress {
            get {
                return this.mobileMailAddressField;
            }
            set {
                this.mobileMailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string MobileAuthKey {
            get {
                return this.mobileAuthKeyField;
            }
            set {
                this.mobileAuthKeyField = value;
            }
        }
        
        /// <remarks/>
        public bool QuickLoginFlg {
            get {
                return this.quickLoginFlgField;
            }
            set {
                this.quickLoginFlgField = value;
            }
        }
        
        /// <remarks/>
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        /// <remarks/>
        public int IcNo {
            get {
                return this.icNoField;
            }
            set {
                this.icNoField = value;
            }
        }
        
        /// <remarks/>
        public string IcId {
            get {
                return this.icIdField;
            }
            set {
                this.icIdField = value;
            }
        }
        
        /// <remarks/>
        public int IcCardType {
            get {
                return this.icCardTypeField;
            }
            set {
                this.icCardTypeField = value;
            }
        }
        
        /// <remarks/>
        public string IcCardTypeName {
            get {
                return this.icCardTypeNameField;
            }
            set {
                this.icCardTypeNameField = value;
            }
        }
        
        /// <remarks/>
        public int MainSectionNo {
            get {
                return this.mainSectionNoField;
            }
            set {
                this.mainSectionNoField = value;
            }
        }
        
        /// <remarks/>
        public string MainSectionName {
            get {
                return this.mainSectionNameField;
            }
            set {
                this.mainSectionNameField = value;
            }
        }
        
        /// <remarks/>
        public int MainPositionNo {
            get {
                return this.mainPositionNoField;
            }
            set {
                this.mainPositionNoField = value;
            }
        }
        
        /// <remarks/>
        public string ShiftTarget {
            get {
                return this.shiftTargetField;
            }
            set {
                this.shiftTargetField = value;
            }
        }
        
        /// <remarks/>
        public string ContactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }
        
        /// <remarks/>
        public string TwitterScreenName {
            get {
                return this.twitterScreenNameField;
            }
            set {
                this.twitterScreenNameField = value;
            }
        }
        
        /// <remarks/>
        public int Week_01 {
            get {
                return this.week_01Field;
            }
            set {
                this.week_01Field = value;
            }
        }
        
        /// <remarks/>
        public int Week_02 {
            get {
                return this.week_02Field;
            }
            set {
                this.week_02Field = value;
            }
        }
        
        /// <remarks/>
        public int Week_03 {
            get {
                return this.week_03Field;
            }
            set {
                this.week_03Field = value;
            }
        }
        
        /// <remarks/>
        public int Week_04 {
            get {
                return this.week_04Field;
            }
            set {
                this.week_04Field = value;
            }
        }
        
        /// <remarks/>
        public int Week_05 {
            get {
                return this.week_05Field;
            }
            set {
                this.week_05Field = value;
            }
        }
        
        /// <remarks/>
        public int Week_06 {
            get {
                return this.week_06Field;
            }
            set {
                this.week_06Field = value;
            }
        }
        
        /// <remarks/>
        public int Week_07 {
            get {
                return this.week_07Field;
            }
            set {
                this.week_07Field = value;
            }
        }
        
        /// <remarks/>
        public int Trans_Work_No {
            get {
                return this.trans_Work_NoField;
            }
            set {
                this.trans_Work_NoField = value;
            }
        }
        
        /// <remarks/>
        public int MenuIdNo {
            get {
                return this.menuIdNoField;
            }
            set {
                this.menuIdNoField = value;
            }
        }
        
        /// <remarks/>
        public string AlexaUserNo {
            get {
                return this.alexaUserNoField;
            }
            set {
                this.alexaUserNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> weeklyWorkingDays {
            get {
                return this.weeklyWorkingDaysField;
            }
            set {
                this.weeklyWorkingDaysField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class WorktimeMst : IcDto {
        
        private int worktimeNoField;
        
        private int groupNoField;
        
        private string clientIdField;
        
        private string groupIdField;
        
        private int groupTypeField;
        
        private string worktimeCodeField;
        
        private string worktimeNameField;
        
        private string worktime_name2Field;
        
        private string workStartTimeField;
        
        private string workEndTimeField;
        
        private string deemedStartTimeFromField;
        
        private string deemedStartTimeToField;
        
        private string deemedEndTimeFromField;
        
        private string deemedEndTimeToField;
        
        private int roundingStartMinuteField;
        
        private int roundingEndMinuteField;
        
        private int roundingRestMinuteField;
        
        private int roundingRestTotalMinuteField;
        
        private int workOnMonFlgField;
        
        private int workOnTueFlgField;
        
        private int workOnWedFlgField;
        
        private int workOnThuFlgField;
        
        private int workOnFriFlgField;
        
        private int workOnSatFlgField;
        
        private int workOnSunFlgField;
        
        private int worktimeMinuteField;
        
        private string workStartLimitTimeField;
        
        private string workEndLimitTimeField;
        
        private string noteField;
        
        private int flg_8hField;
        
        private int addPaidHolidayTimeField;
        
        private int restTotalTypeField;
        
        private int subtractionTypeField;
        
        private int holidayFixedRestFlagField;
        
        private int lastdayByDateFlgField;
        
        private System.Nullable<int> lastdayDateField;
        
        private int lastdayOutputTypeField;
        
        private System.Nullable<int> worktimeOrderField;
        
        private int rest1HourFromField;
        
        private int rest1MinuteFromField;
        
        private int rest1HourToField;
        
        private int rest1MinuteToField;
        
        private int rest2HourFromField;
        
        private int rest2MinuteFromField;
        
        private int rest2HourToField;
        
        private int rest2MinuteToField;
        
        private int rest3HourFromField;
        
        private int rest3MinuteFromField;
        
        private int rest3HourToField;
        
        private int rest3MinuteToField;
        
        private int deleteWarningFlgField;
        
        private string excelTemplateFilenameField;
        
        private int lateHourFromField;
        
        private int lateMinuteFromField;
        
        private int lateHourToField;
        
        private int lateMinuteToField;
        
        private string customWorktime1NameField;
        
        private int customWorktime1FromHourField;
        
        private int customWorktime1FromMinuteField;
        
        private int customWorktime1ToHourField;
        
        private int customWorktime1ToMinuteField;
        
        private string customWorktime2NameField;
        
        private int customWorktime2FromHourField;
        
        private int customWorktime2FromMinuteField;
        
        private int customWorktime2ToHourField;
        
        private int customWorktime2ToMinuteField;
        
        private string customWorktime3NameField;
        
        private int customWorktime3FromHourField;
        
        private int customWorktime3FromMinuteField;
        
        private int customWorktime3ToHourField;
        
        private int customWorktime3ToMinuteField;
        
        /// <remarks/>
        public int WorktimeNo {
            get {
                return this.worktimeNoField;
            }
            set {
                this.worktimeNoField = value;
            }
        }
        
        /// <remarks/>
        public int GroupNo {
            get {
                return this.groupNoField;
            }
            set {
                this.groupNoField = value;
            }
        }
        
        /// <remarks/>
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public int GroupType {
            get {
                return this.groupTypeField;
            }
            set {
                this.groupTypeField = value;
            }
        }
        
        /// <remarks/>
        public string WorktimeCode {
            get {
                return this.worktimeCodeField;
            }
            set {
                this.worktimeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string WorktimeName {
            get {
                return this.worktimeNameField;
            }
            set {
                this.worktimeNameField = value;
            }
        }
        
        /// <remarks/>
        public string Worktime_name2 {
            get {
                return this.worktime_name2Field;
            }
            set {
                this.worktime_name2Field = value;
            }
        }
        
        /// <remarks/>
        public string WorkStartTime {
            get {
                return this.workStartTimeField;
            }
            set {
                this.workStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public string WorkEndTime {
            get {
                return this.workEndTimeField;
            }
            set {
                this.workEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public string DeemedStartTimeFrom {
            get {
                return this.deemedStartTimeFromField;
            }
            set {
                this.deemedStartTimeFromField = value;
            }
        }
        
        /// <remarks/>
        public string DeemedStartTimeTo {
            get {
                return this.deemedStartTimeToField;
            }
            set {
                this.deemedStartTimeToField = value;
            }
        }
        
        /// <remarks/>
        public string DeemedEndTimeFrom {
            get {
                return this.deemedEndTimeFromField;
            }
            set {
                this.deemedEndTimeFromField = value;
            }
        }
        
        /// <remarks/>
        public string DeemedEndTimeTo {
            get {
                return this.deemedEndTimeToField;
            }
            set {
                this.deemedEndTimeToField = value;
            }
        }
        
        /// <remarks/>
        public int RoundingStartMinute {
            get {
                return this.roundingStartMinuteField;
            }
            set {
                this.roundingStartMinuteField = value;
            }
        }
        
        /// <remarks/>
        public int RoundingEndMinute {
            get {
                return this.roundingEndMinuteField;
            }
            set {
                this.roundingEndMinuteField = value;
            }
        }
        
        /// <remarks/>
        public int RoundingRestMinute {
            get {
                return this.roundingRestMinuteField;
            }
            set {
                this.roundingRestMinuteField = value;
            }
        }
        
        /// <remarks/>
        public int RoundingRestTotalMinute {
            get {
                return this.roundingRestTotalMinuteField;
            }
            set {
                this.roundingRestTotalMinuteField = value;
            }
        }
        
        /// <remarks/>
        public int WorkOnMonFlg {
            get {
                return this.workOnMonFlgField;
            }
            set {
                this.workOnMonFlgField = value;
            }
        }
        
        /// <remarks/>
        public int WorkOnTueFlg {
            get {
                return this.workOnTueFlgField;
            }
            set {
                this.workOnTueFlgField = value;
            }
        }
        
        /// <remarks/>
        public int WorkOnWedFlg {
            get {
                return this.workOnWedFlgField;
            }
            set {
                this.workOnWedFlgField = value;
            }
        }
        
        /// <remarks/>
        public int WorkOnThuFlg {
            get {
                return this.workOnThuFlgField;
            }
            set {
                this.workOnThuFlgField = value;
            }
        }
        
        /// <remarks/>
        public int WorkOnFriFlg {
            get {
                return this.workOnFriFlgField;
            }
            set {
                this.workOnFriFlgField = value;
            }
        }
        
        /// <remarks/>
        public int WorkOnSatFlg {
            get {
                return this.workOnSatFlgField;
            }
            set {
                this.workOnSatFlgField = value;
            }
        }
        
        /// <remarks/>
        public int WorkOnSunFlg {
            get {
                return this.workOnSunFlgField;
            }
            set {
                this.workOnSunFlgField = value;
            }
        }
        
        /// <remarks/>
        public int WorktimeMinute {
            get {
                return this.worktimeMinuteField;
            }
            set {
                this.worktimeMinuteField = value;
            }
        }
        
        /// <remarks/>
        public string WorkStartLimitTime {
            get {
                return this.workStartLimitTimeField;
            }
            set {
                this.workStartLimitTimeField = value;
            }
        }
        
        /// <remarks/>
        public string WorkEndLimitTime {
            get {
                return this.workEndLimitTimeField;
            }
            set {
                this.workEndLimitTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        /// <remarks/>
        public int Flg_8h {
            get {
                return this.flg_8hField;
            }
            set {
                this.flg_8hField = value;
            }
        }
        
        /// <remarks/>
        public int AddPaidHolidayTime {
            get {
                return this.addPaidHolidayTimeField;
            }
            set {
                this.addPaidHolidayTimeField = value;
            }
        }
        
        /// <remarks/>
        public int RestTotalType {
            get {
                return this.restTotalTypeField;
            }
            set {
                this.restTotalTypeField = value;
            }
        }
        
        /// <remarks/>
        public int SubtractionType {
            get {
                return this.subtractionTypeField;
            }
            set {
                this.subtractionTypeField = value;
            }
        }
        
        /// <remarks/>
        public int HolidayFixedRestFlag {
            get {
                return this.holidayFixedRestFlagField;
            }
            set {
                this.holidayFixedRestFlagField = value;
            }
        }
        
        /// <remarks/>
        public int LastdayByDateFlg {
            get {
                return this.lastdayByDateFlgField;
            }
            set {
                this.lastdayByDateFlgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LastdayDate {
            get {
                return this.lastdayDateField;
            }
            set {
                this.lastdayDateField = value;
            }
        }
        
        /// <remarks/>
        public int LastdayOutputType {
            get {
                return this.lastdayOutputTypeField;
            }
            set {
                this.lastdayOutputTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> WorktimeOrder {
            get {
                return this.worktimeOrderField;
            }
            set {
                this.worktimeOrderField = value;
            }
        }
        
        /// <remarks/>
        public int Rest1HourFrom {
            get {
                return this.rest1HourFromField;
            }
            set {
                this.rest1HourFromField = value;
            }
        }
        
        /// <remarks/>
        public int Rest1MinuteFrom {
            get {
                return this.rest1MinuteFromField;
            }
            set {
                this.rest1MinuteFromField = value;
            }
        }
        
        /// <remarks/>
        public int Rest1HourTo {
            get {
                return this.rest1HourToField;
            }
            set {
                this.rest1HourToField = value;
            }
        }
        
        /// <remarks/>
        public int Rest1MinuteTo {
            get {
                return this.rest1MinuteToField;
            }
            set {
                this.rest1MinuteToField = value;
            }
        }
        
        /// <remarks/>
        public int Rest2HourFrom {
            get {
                return this.rest2HourFromField;
            }
            set {
                this.rest2HourFromField = value;
            }
        }
        
        /// <remarks/>
        public int Rest2MinuteFrom {
            get {
                return this.rest2MinuteFromField;
            }
            set {
                this.rest2MinuteFromField = value;
            }
        }
        
        /// <remarks/>
        public int Rest2HourTo {
            get {
                return this.rest2HourToField;
            }
            set {
                this.rest2HourToField = value;
            }
        }
        
        /// <remarks/>
        public int Rest2MinuteTo {
            get {
                return this.rest2MinuteToField;
            }
            set {
                this.rest2MinuteToField = value;
            }
        }
        
        /// <remarks/>
        public int Rest3HourFrom {
            get {
                return this.rest3HourFromField;
            }
            set {
                this.rest3HourFromField = value;
            }
        }
        
        /// <remarks/>
        public int Rest3MinuteFrom {
            get {
                return this.rest3MinuteFromField;
            }
            set {
                this.rest3MinuteFromField = value;
            }
        }
        
        /// <remarks/>
        public int Rest3HourTo {
            get {
                return this.rest3HourToField;
            }
            set {
                this.rest3HourToField = value;
            }
        }
        
        /// <remarks/>
        public int Rest3MinuteTo {
            get {
                return this.rest3MinuteToField;
            }
            set {
                this.rest3MinuteToField = value;
            }
        }
        
        /// <remarks/>
        public int DeleteWarningFlg {
            get {
                return this.deleteWarningFlgField;
            }
            set {
                this.deleteWarningFlgField = value;
            }
        }
        
        /// <remarks/>
        public string ExcelTemplateFilename {
            get {
                return this.excelTemplateFilenameField;
            }
            set {
                this.excelTemplateFilenameField = value;
            }
        }
        
        /// <remarks/>
        public int LateHourFrom {
            get {
                return this.lateHourFromField;
            }
            set {
                this.lateHourFromField = value;
            }
        }
        
        /// <remarks/>
        public int LateMinuteFrom {
            get {
                return this.lateMinuteFromField;
            }
            set {
                this.lateMinuteFromField = value;
            }
        }
        
        /// <remarks/>
        public int LateHourTo {
            get {
                return this.lateHourToField;
            }
            set {
                this.lateHourToField = value;
            }
        }
        
        /// <remarks/>
        public int LateMinuteTo {
            get {
                return this.lateMinuteToField;
            }
            set {
                this.lateMinuteToField = value;
            }
        }
        
        /// <remarks/>
        public string CustomWorktime1Name {
            get {
                return this.customWorktime1NameField;
            }
            set {
                this.customWorktime1NameField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime1FromHour {
            get {
                return this.customWorktime1FromHourField;
            }
            set {
                this.customWorktime1FromHourField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime1FromMinute {
            get {
                return this.customWorktime1FromMinuteField;
            }
            set {
                this.customWorktime1FromMinuteField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime1ToHour {
            get {
                return this.customWorktime1ToHourField;
            }
            set {
                this.customWorktime1ToHourField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime1ToMinute {
            get {
                return this.customWorktime1ToMinuteField;
            }
            set {
                this.customWorktime1ToMinuteField = value;
            }
        }
        
        /// <remarks/>
        public string CustomWorktime2Name {
            get {
                return this.customWorktime2NameField;
            }
            set {
                this.customWorktime2NameField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime2FromHour {
            get {
                return this.customWorktime2FromHourField;
            }
            set {
                this.customWorktime2FromHourField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime2FromMinute {
            get {
                return this.customWorktime2FromMinuteField;
            }
            set {
                this.customWorktime2FromMinuteField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime2ToHour {
            get {
                return this.customWorktime2ToHourField;
            }
            set {
                this.customWorktime2ToHourField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime2ToMinute {
            get {
                return this.customWorktime2ToMinuteField;
            }
            set {
                this.customWorktime2ToMinuteField = value;
            }
        }
        
        /// <remarks/>
        public string CustomWorktime3Name {
            get {
                return this.customWorktime3NameField;
            }
            set {
                this.customWorktime3NameField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime3FromHour {
            get {
                return this.customWorktime3FromHourField;
            }
            set {
                this.customWorktime3FromHourField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime3FromMinute {
            get {
                return this.customWorktime3FromMinuteField;
            }
            set {
                this.customWorktime3FromMinuteField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime3ToHour {
            get {
                return this.customWorktime3ToHourField;
            }
            set {
                this.customWorktime3ToHourField = value;
            }
        }
        
        /// <remarks/>
        public int CustomWorktime3ToMinute {
            get {
                return this.customWorktime3ToMinuteField;
            }
            set {
                this.customWorktime3ToMinuteField = value;
            }
        }
    }
}
