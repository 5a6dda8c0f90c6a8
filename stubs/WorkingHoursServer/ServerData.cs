// Stand-in for the attendance server: its tenants and their masters, read from data.json.
using System.Text.Json;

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
