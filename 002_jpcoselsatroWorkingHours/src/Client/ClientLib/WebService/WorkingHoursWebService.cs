/*
 * Client proxy for the working-hours SOAP service, built on SoapHttpClientProtocol. Each public
 * method forwards its arguments by name through Invoke, which sends a synchronous document/literal
 * request and blocks until the reply arrives. The first element of the result array is then cast
 * to the declared return type. Calls can fail with the exceptions the base class raises for server
 * faults or transport errors. Methods that take a clientKey pass it first, and the stamping,
 * registration and lookup calls also carry the card ID and card-type pair produced by the card
 * readers.
 */
namespace jp.co.selsatro.WorkingHours.Client.ClientLib.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;


    /// <remarks>
    /// 勤怠サーバー（http://tempuri.org/）の SOAP クライアントプロキシ。
    /// </remarks>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WorkingHoursWebServiceSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IcDto))]
    public partial class WorkingHoursWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public WorkingHoursWebService() {
            // This is only the default endpoint. Callers can point the proxy at another server by
            // setting Url after construction.
            this.Url = "http://localhost/WorkingHoursWebService/WorkingHoursWebService.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Ping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Ping() {
            // Invoke locates the method by this name on the proxy type, so the string must keep
            // matching the C# method name. An empty argument array sends a request that carries no
            // parameters.
            object[] results = this.Invoke("Ping", new object[] {});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerTime() {
            // The server's time comes back as a DateTime. Its Kind depends on how the XML
            // serializer reads the reply.
            object[] results = this.Invoke("GetServerTime", new object[] {});
            return ((System.DateTime)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Initialize", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Initialize(string clientKey) {
            // The result is a boxed bool that is unboxed here, so the reply must carry a value for
            // it.
            object[] results = this.Invoke("Initialize", new object[] { clientKey });
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientMst", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ClientMst GetClientMst(string clientKey) {
            // The result is a reference type, so a null element in the reply is returned as null
            // rather than failing the cast.
            object[] results = this.Invoke("GetClientMst", new object[] { clientKey });
            return ((ClientMst)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetClientVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetClientVersion(string clientKey, string terminalId, string version) {
            // This call has no return value. Success shows only as the absence of an exception.
            this.Invoke("SetClientVersion", new object[] { clientKey, terminalId, version });
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistKindIdAndName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRegistKindIdAndName(string clientKey) {
            // The three arguments order of clientKey, terminalId and version in the previous call,
            // and the single key here, must match the parameter list, because Invoke serializes
            // the array position by position against the method signature.
            object[] results = this.Invoke("GetRegistKindIdAndName", new object[] { clientKey });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetComment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetComment(string clientKey) {
            // Comments are returned as an untyped DataSet. Its table and column layout is decided
            // by the server.
            object[] results = this.Invoke("GetComment", new object[] { clientKey });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWorktime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetWorktime(string clientKey) {
            // Like GetComment, this returns a DataSet whose shape comes from the server.
            object[] results = this.Invoke("GetWorktime", new object[] { clientKey });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInformation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InformationMst GetInformation(string clientKey) {
            // A null reply passes through the cast to InformationMst unchanged.
            object[] results = this.Invoke("GetInformation", new object[] { clientKey });
            return ((InformationMst)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StampScheduleExt_V62", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StampScheduleExt_V62(string clientKey, string icId, string icCardType, string terminalId, string terminalKey, string kindId, string kindName, string statusCode, string remark, System.DateTime terminalTime, bool isPrevCarryOver, string modeType, System.DateTime timestamp, string lineData) {
            // The fourteen arguments must stay in the same order as the signature. Both
            // terminalTime and timestamp are DateTime values and are sent as separate fields.
            this.Invoke("StampScheduleExt_V62", new object[] { clientKey, icId, icCardType, terminalId, terminalKey, kindId, kindName, statusCode, remark, terminalTime, isPrevCarryOver, modeType, timestamp, lineData });
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StampScheduleExt_V80_Name", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StampScheduleExt_V80_Name(string clientKey, string icId, string icCardType, string terminalId, string terminalKey, string kindId, string kindName, string statusCode, string remark, System.DateTime terminalTime, bool isPrevCarryOver, string modeType, System.DateTime timestamp, string lineData, string worktimeNo) {
            // This call takes the same arguments as StampScheduleExt_V62 plus worktimeNo at the
            // end, and it returns a string. The meaning of the returned string is set by the
            // server.
            object[] results = this.Invoke("StampScheduleExt_V80_Name", new object[] { clientKey, icId, icCardType, terminalId, terminalKey, kindId, kindName, statusCode, remark, terminalTime, isPrevCarryOver, modeType, timestamp, lineData, worktimeNo });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StampScheduleListExt_V80", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] StampScheduleListExt_V80(StampScheduleInf_V80[] stampScheduleInfs) {
            // Sends a whole array of StampScheduleInf_V80 records in one request and receives a
            // string array back. How the two arrays line up is decided by the server.
            object[] results = this.Invoke("StampScheduleListExt_V80", new object[] { stampScheduleInfs });
            return ((string[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTerminal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TerminalMst GetTerminal(string clientKey, string terminalId) {
            // Looks up a terminal by clientKey and terminalId and returns the server's
            // TerminalMst, or null if the reply holds none.
            object[] results = this.Invoke("GetTerminal", new object[] { clientKey, terminalId });
            return ((TerminalMst)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOffices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOffices(string clientKey) {
            // Returns the offices as a DataSet, with the same pass-through behaviour as the other
            // DataSet calls.
            object[] results = this.Invoke("GetOffices", new object[] { clientKey });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistTerminal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegistTerminal(string clientKey, string officeId, string terminalId, string terminalKey, string terminalName) {
            // The five arguments are sent in the order clientKey, officeId, terminalId,
            // terminalKey, terminalName. The string reply is returned as the server produces it.
            object[] results = this.Invoke("RegistTerminal", new object[] { clientKey, officeId, terminalId, terminalKey, terminalName });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSectionMst", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSectionMst(string clientKey) {
            // Sections come back as a DataSet.
            object[] results = this.Invoke("GetSectionMst", new object[] { clientKey });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchPosition", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SearchPosition(string clientKey, int sectionNo) {
            // sectionNo is an int here, while RegistPerson_V80 passes its sectionNo as a string.
            // Each signature must match the server's schema as declared.
            object[] results = this.Invoke("SearchPosition", new object[] { clientKey, sectionNo });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMenuMst", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMenuMst(string clientKey) {
            // Returns the menu master as a DataSet.
            object[] results = this.Invoke("GetMenuMst", new object[] { clientKey });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWorktimeMst", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetWorktimeMst(string clientKey) {
            // Returns the work-time master as a DataSet.
            object[] results = this.Invoke("GetWorktimeMst", new object[] { clientKey });
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchPersonFromIcId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserMst SearchPersonFromIcId(string clientKey, string icId, string icCardType) {
            // Both the card ID and the card-type code are sent, so the same ID read under a
            // different card type is a separate lookup. A null UserMst passes through unchanged.
            object[] results = this.Invoke("SearchPersonFromIcId", new object[] { clientKey, icId, icCardType });
            return ((UserMst)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchPerson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserMst SearchPerson(string clientKey, string loginName, string loginPassword) {
            // The login name and password are sent as plain string parameters inside the SOAP
            // body.
            object[] results = this.Invoke("SearchPerson", new object[] { clientKey, loginName, loginPassword });
            return ((UserMst)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetIcidDummyPrefix", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIcidDummyPrefix() {
            // This call sends no clientKey and returns the server's string as it is.
            object[] results = this.Invoke("GetIcidDummyPrefix", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsRegistLoginName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsRegistLoginName(string clientKey, string loginName) {
            // The result is unboxed to bool, so the reply must carry a value.
            object[] results = this.Invoke("IsRegistLoginName", new object[] { clientKey, loginName });
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistPerson_V80", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RegistPerson_V80(string clientKey, string icId, string icCardType, string userName, string employeeNo, string mailAddress, string loginName, string loginPassword, string officeId, string sectionNo, string positionRecNo, string worktimeNo, string[] weekWorktimeNo, bool isShift, string year, string month, string day, string menuId) {
            // The eighteen arguments must match the signature's order exactly. weekWorktimeNo is
            // serialized as an array, and the date is sent as three separate year, month and day
            // strings.
            this.Invoke("RegistPerson_V80", new object[] { clientKey, icId, icCardType, userName, employeeNo, mailAddress, loginName, loginPassword, officeId, sectionNo, positionRecNo, worktimeNo, weekWorktimeNo, isShift, year, month, day, menuId });
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePerson", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePerson(string clientKey, string newIcId, string newIcCardType, string oldIcId, string oldIcCardType) {
            // The new card ID and type come before the old pair, so swapping the argument pairs
            // would reverse the update.
            this.Invoke("UpdatePerson", new object[] { clientKey, newIcId, newIcCardType, oldIcId, oldIcCardType });
        }
    }
}
