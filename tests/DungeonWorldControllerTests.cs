/*
 * Checks DWMainController from the outside. Most tests build a Fighter sheet through the helper,
 * record every RollMessage raised by ShowRol, and parse the message text with a regular
 * expression. Dice are random, so the assertions compare parsed numbers with each other and with
 * Result rather than with fixed values.
 */
using System.Text.Json;
using System.Text.RegularExpressions;
using EvraTro.DW;
using ObmeRa.Client.Services;
using ObmeRa.Shared;
using ObmeRa.Shared.DW;
using Xunit;

namespace ObmeRa.Tests;

public class DungeonWorldControllerTests
{
	/// <summary>
	/// The helper subscribes before creating the sheet, so any message raised during creation is
	/// captured too.
	/// </summary>
	static async Task<(DWMainController, List<RollMessage>)> Fighter()
	{
		var controller = new DWMainController(new DWPlayer());
		var messages = new List<RollMessage>();
		controller.ShowRol += (sender, msg) => messages.Add(msg);
		await controller.CreateASheetFor_as_("Ana", DWClasses.DW_Fighter);
		return (controller, messages);
	}

	static int[] Numbers(Match match)
	{
		Assert.True(match.Success);
		// Group 0 is the whole match, so Skip(1) keeps only the capture groups, in pattern order.
		// Asserting Success first gives a clear failure instead of a parse error.
		return match.Groups.Values.Skip(1).Select(g => int.Parse(g.Value)).ToArray();
	}

	[Fact]
	public async Task CreatingASheetInitsTheHandedPlayer()
	{
		var player = new DWPlayer();
		var controller = new DWMainController(player);

		await controller.CreateASheetFor_as_("Ana", DWClasses.DW_Cleric);

		Assert.Same(player, controller.Players.Single());
		Assert.Equal(DWClasses.DW_Cleric, player.Class);
		Assert.Equal("Ana", player.PlayerName);
		Assert.Equal("Nombre Apellido", player.CharacterName);
	}

	[Fact]
	public async Task ASimpleRollSumsTwoDiceAndTheBonusOfTheMovesStat()
	{
		var (controller, messages) = await Fighter();
		controller.Player.Strength = 2;

		await controller.RequestRoll(DWMovementsService.DWMovsReference.GetMovement(DWMovementIDs.DW_HackAndSlash), RollTypes.DW_Simple);

		// With Strength 2 and dice 4 and 5 the text reads "tiró por FUE: 4 + 5 + 2 = 11", so n is
		// [4, 5, 2, 11].
		var n = Numbers(Regex.Match(messages.Single().CustomMessage, @"^tiró por FUE: ([1-6]) \+ ([1-6]) \+ (-?\d+) = (-?\d+)$"));
		Assert.Equal(2, n[2]);
		Assert.Equal(n[0] + n[1] + n[2], n[3]);
		Assert.Equal(n[3], messages[0].Result);
		Assert.False(messages[0].isDamage);
	}

	[Fact]
	public async Task AdvantageKeepsTheTwoHighestAndDisadvantageTheTwoLowest()
	{
		var (controller, messages) = await Fighter();
		var volley = DWMovementsService.DWMovsReference.GetMovement(DWMovementIDs.DW_Volley);
		controller.Player.Dexterity = -1;

		for (int i = 0; i < 50; i++)
		{
			await controller.RequestRoll(volley, RollTypes.DW_Adventage);
			await controller.RequestRoll(volley, RollTypes.DW_Dissadventage);
		}

		foreach (var msg in messages)
		{
			// The first group is the dropped die. Example: dice 2, 5 and 6 with advantage and
			// Dexterity -1 read "no[2] 5 + 6 + -1 = 10".
			var n = Numbers(Regex.Match(msg.CustomMessage, @"^tiró por DES con (?:ventaja|desventaja) : no\[([1-6])\] ([1-6]) \+ ([1-6]) \+ (-?\d+) = (-?\d+)$"));
			// This checks for "desventaja" because that word contains "ventaja", which would match
			// both kinds of roll.
			if (msg.CustomMessage.Contains("desventaja"))
				Assert.True(n[0] >= Math.Max(n[1], n[2]), msg.CustomMessage);
			else
				Assert.True(n[0] <= Math.Min(n[1], n[2]), msg.CustomMessage);
			Assert.Equal(-1, n[3]);
			Assert.Equal(n[1] + n[2] + n[3], n[4]);
			Assert.Equal(n[4], msg.Result);
		}
	}

	[Fact]
	public async Task TheHandedSheetAnswersItsBonuses()
	{
		var (controller, _) = await Fighter();
		controller.Player.Wisdom = 2;
		controller.Player.Charisma = -1;

		Assert.True(controller.isPlayerSet());
		Assert.Equal(2, controller.GetBonus(DWStats.DW_WIS));
		Assert.Equal(-1, controller.GetBonusFromPlayer("Nombre Apellido", DWStats.DW_CHA));
		// A marker that names no single stat gives no bonus.
		Assert.Equal(0, controller.GetBonus(DWStats.DW_DEXCONWIS));
		// The controller is expected to answer -300 for an Urban Shadows stat, which differs from
		// the 0 that DW_DEXCONWIS gives.
		Assert.Equal(-300, controller.GetBonus(ObmeRa.Shared.UrbanShadows.Characteristics.Blood));
		Assert.Equal(-1, controller.Player.getBonus(new Roll() { Stat = DWStats.DW_CHA }));
	}

	[Fact]
	public async Task ASavedChangeReachesThePlayersJson()
	{
		var (controller, _) = await Fighter();
		controller.Player.Constitution = 2;

		await ((IClientPbtAService)controller).StoreChangesOn(controller.Player, "Sube uno en CON");

		var saved = JsonSerializer.Deserialize<List<DWPlayer>>(controller.FullJson).Single();
		Assert.Equal(("Ana", DWClasses.DW_Fighter, 2), (saved.PlayerName, saved.Class, saved.Constitution));
	}

	[Fact]
	public async Task AMoveWithoutARollOnlyAnnouncesTheWish()
	{
		var (controller, messages) = await Fighter();

		await controller.RequestRoll(DWMovementsService.DWMovsReference.GetMovement(DWMovementIDs.DW_MakeCamp), RollTypes.DW_Simple);

		Assert.Equal("Quiere: Acampar", messages.Single().CustomMessage);
		Assert.Equal(0, messages[0].Result);
	}

	[Fact]
	public async Task ADamageRollListsEachDieAndTheTotal()
	{
		var (controller, messages) = await Fighter();

		await controller.RequestRawRol(controller.Player, new List<DiceTypes> { DiceTypes.d6, DiceTypes.d8 });

		// Each die term follows two spaces, and the name is the character name. For dice 3 and 7
		// the text reads "Nombre Apellido tiró  1d6(3),  1d8(7),  total 10".
		var n = Numbers(Regex.Match(messages.Single().CustomMessage, @"^Nombre Apellido tiró  1d6\(([1-6])\),  1d8\(([1-8])\),  total (\d+)$"));
		Assert.Equal(n[0] + n[1], n[2]);
		Assert.Equal(n[2], messages[0].Result);
		Assert.True(messages[0].isDamage);
	}
}
