/*
 * Converts Urban Shadows player lists to and from JSON with System.Text.Json. Load replaces
 * LoadedPlayers by deserializing StoredPlayers, so StoredPlayers must hold a JSON array before
 * Load is called.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace ObmeRa.Shared.UrbanShadows;

public class FakeDB
{
	public string StoredPlayers { get; set; } = "";

	public List<UrbanShadowPlayer> LoadedPlayers = new List<UrbanShadowPlayer>();

	public FakeDB()
	{
	}

	public void Load()
	{
		LoadedPlayers = JsonSerializer.Deserialize<List<UrbanShadowPlayer>>(StoredPlayers);
	}

	public static string GenerateJsonFrom(List<UrbanShadowPlayer> players)
	{
		return JsonSerializer.Serialize(players);
	}
}
