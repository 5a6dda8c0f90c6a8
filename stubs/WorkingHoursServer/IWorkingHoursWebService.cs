// Stand-in for the attendance server: the SOAP contract, with the method and parameter names
// that the client's proxy (WorkingHoursWebService) sends. A DataSet result is named like the
// other results ("<Method>Result"), as the proxy reads it.
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;

namespace WorkingHoursServer;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IWorkingHoursWebService
{
    [OperationContract] bool Ping();
    [OperationContract] DateTime GetServerTime();
    [OperationContract] bool Initialize(string clientKey);
    [OperationContract] ClientMst GetClientMst(string clientKey);
    [OperationContract] void SetClientVersion(string clientKey, string terminalId, string version);
    [OperationContract][return: XmlElement("GetRegistKindIdAndNameResult")] DataSet GetRegistKindIdAndName(string clientKey);
    [OperationContract][return: XmlElement("GetCommentResult")] DataSet GetComment(string clientKey);
    [OperationContract][return: XmlElement("GetWorktimeResult")] DataSet GetWorktime(string clientKey);
    [OperationContract] InformationMst GetInformation(string clientKey);
    [OperationContract] void StampScheduleExt_V62(string clientKey, string icId, string icCardType, string terminalId, string terminalKey,
        string kindId, string kindName, string statusCode, string remark, DateTime terminalTime, bool isPrevCarryOver, string modeType,
        DateTime timestamp, string lineData);
    [OperationContract] string StampScheduleExt_V80_Name(string clientKey, string icId, string icCardType, string terminalId, string terminalKey,
        string kindId, string kindName, string statusCode, string remark, DateTime terminalTime, bool isPrevCarryOver, string modeType,
        DateTime timestamp, string lineData, string worktimeNo);
    [OperationContract] string[] StampScheduleListExt_V80(StampScheduleInf_V80[] stampScheduleInfs);
    [OperationContract] TerminalMst GetTerminal(string clientKey, string terminalId);
    [OperationContract][return: XmlElement("GetOfficesResult")] DataSet GetOffices(string clientKey);
    [OperationContract] string RegistTerminal(string clientKey, string officeId, string terminalId, string terminalKey, string terminalName);
    [OperationContract][return: XmlElement("GetSectionMstResult")] DataSet GetSectionMst(string clientKey);
    [OperationContract][return: XmlElement("SearchPositionResult")] DataSet SearchPosition(string clientKey, int sectionNo);
    [OperationContract][return: XmlElement("GetMenuMstResult")] DataSet GetMenuMst(string clientKey);
    [OperationContract][return: XmlElement("GetWorktimeMstResult")] DataSet GetWorktimeMst(string clientKey);
    [OperationContract] UserMst SearchPersonFromIcId(string clientKey, string icId, string icCardType);
    [OperationContract] UserMst SearchPerson(string clientKey, string loginName, string loginPassword);
    [OperationContract] string GetIcidDummyPrefix();
    [OperationContract] bool IsRegistLoginName(string clientKey, string loginName);
    [OperationContract] void RegistPerson_V80(string clientKey, string icId, string icCardType, string userName, string employeeNo,
        string mailAddress, string loginName, string loginPassword, string officeId, string sectionNo, string positionRecNo,
        string worktimeNo, string[] weekWorktimeNo, bool isShift, string year, string month, string day, string menuId);
    [OperationContract] void UpdatePerson(string clientKey, string newIcId, string newIcCardType, string oldIcId, string oldIcCardType);
}
