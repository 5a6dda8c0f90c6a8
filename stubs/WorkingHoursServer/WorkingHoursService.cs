// Stand-in for the attendance server: the web methods. Masters come from the tenant's data;
// terminals and persons are kept in ServerState; each accepted stamp is printed.
using System.Data;
using System.ServiceModel;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;

namespace WorkingHoursServer;

public class WorkingHoursService(ServerData data, ServerState state) : IWorkingHoursWebService
{
    private const string DummyIcIdPrefix = "DMY";

    private readonly object sync = new();
    private readonly List<TerminalMst> terminals = state.Terminals;
    private readonly List<UserMst> persons = state.Persons;

    public bool Ping() => true;

    public DateTime GetServerTime() => DateTime.Now;

    public bool Initialize(string clientKey) => FindTenant(clientKey) != null;

    public ClientMst GetClientMst(string clientKey)
    {
        Tenant tenant = FindTenant(clientKey);
        return tenant == null ? null : new ClientMst { ClientId = tenant.ClientId, ClientName = tenant.ClientName, ClientKey = tenant.Key };
    }

    public void SetClientVersion(string clientKey, string terminalId, string version)
    {
        Tenant(clientKey);
        Console.WriteLine($"VERSION tenant={clientKey} terminal={terminalId} version={version}");
    }

    public DataSet GetRegistKindIdAndName(string clientKey) =>
        Table("data", ["regist_kind_no", "regist_kind_name", "regist_kind_category_id"],
            Tenant(clientKey).RegistKinds.Select(k => new object[] { k.No, k.Name, k.Category }));

    public DataSet GetComment(string clientKey) =>
        Table("data", ["comment_no", "comment"], Tenant(clientKey).Comments.Select(c => new object[] { c.Id, c.Name }));

    public DataSet GetWorktime(string clientKey) => GetWorktimeMst(clientKey);

    public InformationMst GetInformation(string clientKey)
    {
        Information information = Tenant(clientKey).Information;
        return new InformationMst { ClientId = Tenant(clientKey).ClientId, Information = information.Text, UpdateDateTime = information.Updated };
    }

    public void StampScheduleExt_V62(string clientKey, string icId, string icCardType, string terminalId, string terminalKey,
        string kindId, string kindName, string statusCode, string remark, DateTime terminalTime, bool isPrevCarryOver, string modeType,
        DateTime timestamp, string lineData) =>
        Stamp(clientKey, icId, terminalId, kindId, kindName, statusCode, remark, terminalTime, isPrevCarryOver, modeType, "");

    public string StampScheduleExt_V80_Name(string clientKey, string icId, string icCardType, string terminalId, string terminalKey,
        string kindId, string kindName, string statusCode, string remark, DateTime terminalTime, bool isPrevCarryOver, string modeType,
        DateTime timestamp, string lineData, string worktimeNo) =>
        Stamp(clientKey, icId, terminalId, kindId, kindName, statusCode, remark, terminalTime, isPrevCarryOver, modeType, worktimeNo);

    public string[] StampScheduleListExt_V80(StampScheduleInf_V80[] stampScheduleInfs)
    {
        List<string> accepted = [];
        foreach (StampScheduleInf_V80 inf in stampScheduleInfs ?? [])
        {
            try
            {
                Stamp(inf.ClientKey, inf.ICId, inf.TerminalId, inf.KindId, inf.kindName, inf.StatusCode, inf.Remark,
                    inf.TerminalTime, inf.IsPrevCarryOver, inf.ModeType, inf.worktimeNo);
                accepted.Add(inf.fileName);
            }
            catch (FaultException e)
            {
                Console.WriteLine($"REFUSED file={inf.fileName} reason={e.Message}");
            }
        }
        return [.. accepted];
    }

    public TerminalMst GetTerminal(string clientKey, string terminalId)
    {
        Tenant(clientKey);
        lock (sync)
        {
            return terminals.FirstOrDefault(t => t.ClientId == clientKey && t.TerminalId == terminalId);
        }
    }

    public DataSet GetOffices(string clientKey) =>
        Table("data", ["office_id", "office_name"], Tenant(clientKey).Offices.Select(o => new object[] { o.Id, o.Name }));

    public string RegistTerminal(string clientKey, string officeId, string terminalId, string terminalKey, string terminalName)
    {
        Office office = Tenant(clientKey).Offices.FirstOrDefault(o => o.Id == officeId)
            ?? throw Refuse("FAILURE", "事業所が見つかりません。");
        lock (sync)
        {
            TerminalMst terminal = terminals.FirstOrDefault(t => t.ClientId == clientKey && t.TerminalId == terminalId);
            if (terminal == null)
            {
                terminal = new TerminalMst { ClientId = clientKey, TerminalNo = terminals.Count + 1, TerminalId = $"T{terminals.Count + 1:D4}" };
                terminals.Add(terminal);
            }
            terminal.TerminalKey = terminalKey;
            terminal.TerminalName = terminalName;
            terminal.OfficeId = office.Id;
            terminal.OfficeName = office.Name;
            state.Save();
            Console.WriteLine($"TERMINAL tenant={clientKey} id={terminal.TerminalId} name={terminalName} office={office.Id}");
            return terminal.TerminalId;
        }
    }

    public DataSet GetSectionMst(string clientKey) =>
        Table("data", ["section_no", "section_name"], Tenant(clientKey).Sections.Select(s => new object[] { s.No, s.Name }));

    public DataSet SearchPosition(string clientKey, int sectionNo) =>
        Table("data", ["section_position_rec_no", "position_name"],
            Tenant(clientKey).Sections.Where(s => s.No == sectionNo).SelectMany(s => s.Positions).Select(p => new object[] { p.RecNo, p.Name }));

    public DataSet GetMenuMst(string clientKey) =>
        Table("data", ["ID", "NAME"], Tenant(clientKey).Menus.Select(m => new object[] { m.Id, m.Name }));

    public DataSet GetWorktimeMst(string clientKey) =>
        Table("data", ["worktime_no", "worktime_name"], Tenant(clientKey).Worktimes.Select(w => new object[] { w.Id, w.Name }));

    public UserMst SearchPersonFromIcId(string clientKey, string icId, string icCardType)
    {
        Tenant(clientKey);
        return FindPerson(p => p.ClientId == clientKey && p.IcId == icId);
    }

    public UserMst SearchPerson(string clientKey, string loginName, string loginPassword)
    {
        Tenant(clientKey);
        return string.IsNullOrEmpty(loginName) ? null
            : FindPerson(p => p.ClientId == clientKey && p.UserLoginId == loginName && p.UserLoginPassword == loginPassword);
    }

    public string GetIcidDummyPrefix() => DummyIcIdPrefix;

    public bool IsRegistLoginName(string clientKey, string loginName)
    {
        Tenant(clientKey);
        return !string.IsNullOrEmpty(loginName) && FindPerson(p => p.ClientId == clientKey && p.UserLoginId == loginName) != null;
    }

    public void RegistPerson_V80(string clientKey, string icId, string icCardType, string userName, string employeeNo,
        string mailAddress, string loginName, string loginPassword, string officeId, string sectionNo, string positionRecNo,
        string worktimeNo, string[] weekWorktimeNo, bool isShift, string year, string month, string day, string menuId)
    {
        Tenant tenant = Tenant(clientKey);
        if (string.IsNullOrEmpty(userName))
        {
            throw Refuse("FAILURE", "名前を入力してください。");
        }
        lock (sync)
        {
            if (string.IsNullOrEmpty(icId))
            {
                icId = $"{DummyIcIdPrefix}{persons.Count(p => p.ClientId == clientKey) + 1:D5}";
            }
            if (!string.IsNullOrEmpty(loginName) && persons.Any(p => p.ClientId == clientKey && p.UserLoginId == loginName))
            {
                throw Refuse("FAILURE", "指定されたログイン名は既に使用されています。");
            }
            if (persons.Any(p => p.ClientId == clientKey && p.IcId == icId))
            {
                throw Refuse("FAILURE", "指定されたICカードは既に登録されています。");
            }
            int[] week = (weekWorktimeNo ?? []).Select(w => int.TryParse(w, out int n) ? n : 0).Concat(new int[7]).Take(7).ToArray();
            persons.Add(new UserMst
            {
                ClientId = clientKey, ClientKey = clientKey, UserId = $"U{persons.Count + 1:D5}", UserName = userName,
                EmployeeNo = employeeNo, MailAddress = mailAddress, UserLoginId = loginName, UserLoginPassword = loginPassword,
                OfficeId = officeId, OfficeName = tenant.Offices.FirstOrDefault(o => o.Id == officeId)?.Name,
                IcId = icId, IcCardType = int.TryParse(icCardType, out int type) ? type : 0,
                MainSectionNo = int.TryParse(sectionNo, out int section) ? section : 0,
                MainPositionNo = int.TryParse(positionRecNo, out int position) ? position : 0,
                Trans_Work_No = int.TryParse(worktimeNo, out int worktime) ? worktime : 0,
                MenuIdNo = int.TryParse(menuId, out int menu) ? menu : 0, ShiftTarget = isShift ? "1" : "0",
                JoinCompanyDate = $"{year}{month}{day}",
                Week_01 = week[0], Week_02 = week[1], Week_03 = week[2], Week_04 = week[3], Week_05 = week[4], Week_06 = week[5], Week_07 = week[6],
            });
            state.Save();
            Console.WriteLine($"PERSON tenant={clientKey} name={userName} login={loginName} card={icId}");
        }
    }

    public void UpdatePerson(string clientKey, string newIcId, string newIcCardType, string oldIcId, string oldIcCardType)
    {
        Tenant(clientKey);
        lock (sync)
        {
            UserMst person = persons.FirstOrDefault(p => p.ClientId == clientKey && p.IcId == oldIcId)
                ?? throw Refuse("FAILURE", "変更前のICカードの利用者が見つかりません。");
            if (persons.Any(p => p != person && p.ClientId == clientKey && p.IcId == newIcId))
            {
                throw Refuse("FAILURE", "指定されたICカードは既に登録されています。");
            }
            person.IcId = newIcId;
            person.IcCardType = int.TryParse(newIcCardType, out int type) ? type : 0;
            state.Save();
            Console.WriteLine($"CARD tenant={clientKey} name={person.UserName} card={oldIcId}->{newIcId}");
        }
    }

    private string Stamp(string clientKey, string icId, string terminalId, string kindId, string kindName, string statusCode,
        string remark, DateTime terminalTime, bool isPrevCarryOver, string modeType, string worktimeNo)
    {
        Tenant(clientKey);
        lock (sync)
        {
            if (!terminals.Any(t => t.ClientId == clientKey && t.TerminalId == terminalId))
            {
                throw Refuse("FAILURE", "登録されていない端末です。");
            }
            UserMst person = persons.FirstOrDefault(p => p.ClientId == clientKey && p.IcId == icId)
                ?? throw Refuse("FAILURE", "登録されていないICカードです。");
            Console.WriteLine($"STAMP time={terminalTime:yyyy-MM-dd HH:mm:ss} tenant={clientKey} terminal={terminalId} card={icId} " +
                $"name={person.UserName} kind={kindId}:{kindName} mode={modeType} status={statusCode} comment={remark} " +
                $"carryOver={isPrevCarryOver} worktime={worktimeNo}");
            return person.UserName;
        }
    }

    private Tenant FindTenant(string clientKey) => data.Tenants.FirstOrDefault(t => t.Key == clientKey);

    private Tenant Tenant(string clientKey) => FindTenant(clientKey) ?? throw Refuse("FAILURE", "インストールキーが正しくありません。");

    private UserMst FindPerson(Func<UserMst, bool> match)
    {
        lock (sync)
        {
            return persons.FirstOrDefault(match);
        }
    }

    /// <summary>A SOAP fault whose code names the error type that the client reads.</summary>
    private static FaultException Refuse(string errorType, string message) =>
        new(new FaultReason(message), new FaultCode(errorType), "");

    private static DataSet Table(string name, string[] columns, IEnumerable<object[]> rows)
    {
        DataTable table = new(name);
        foreach (string column in columns)
        {
            table.Columns.Add(column, typeof(string));
        }
        foreach (object[] row in rows)
        {
            table.Rows.Add(row.Select(v => v?.ToString()).ToArray<object>());
        }
        DataSet dataSet = new("NewDataSet");
        dataSet.Tables.Add(table);
        return dataSet;
    }
}
