/*
 * Enumerations for the main page modes and the selectable game systems.
 */
namespace ObmeRa.Shared;

public class Enums
{
	public enum MainPageModes
	{
		playerManagement,
		RunningGame,
		NPCs,
		CharacterSheet
	}

	public enum AvailableGames
	{
		Historia,
		Founder,
		Neanderthal,
		UrbanShadows,
		DungeonWorld,
	}
}
