// Stand-in for the attendance server: its tenants and their masters, read from data.json, and the
// terminals and persons registered on it, kept in the file named by the setting State, if any.
using System.Text.Json;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;

namespace WorkingHoursServer;

public record Office(string Id, string Name);
public record Position(int RecNo, string Name);
public record Section(int No, string Name, Position[] Positions);
public record NamedItem(string Id, string Name);
public record RegistKind(string No, string Name, string Category);
public record Information(string Text, DateTime Updated);

/// <summary>One tenant: its install key, name and masters.</summary>
public record Tenant(string Key, string ClientId, string ClientName, Office[] Offices, Section[] Sections, NamedItem[] Menus,
    NamedItem[] Worktimes, RegistKind[] RegistKinds, NamedItem[] Comments, Information Information);

public class ServerData
{
    public Tenant[] Tenants { get; init; } = [];

    public static ServerData Load(string path) =>
        JsonSerializer.Deserialize<ServerData>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true })!;
}

/// <summary>The registered terminals and persons: loaded from the state file at start and written to it
/// after each change; without a state file they are kept in memory only.</summary>
public class ServerState
{
    public List<TerminalMst> Terminals { get; init; } = [];
    public List<UserMst> Persons { get; init; } = [];
    private string path;

    public static ServerState Load(string path)
    {
        ServerState state = path != null && File.Exists(path) ? JsonSerializer.Deserialize<ServerState>(File.ReadAllText(path))! : new();
        state.path = path;
        return state;
    }

    public void Save()
    {
        if (path != null)
        {
            File.WriteAllText(path, JsonSerializer.Serialize(this));
        }
    }
}
