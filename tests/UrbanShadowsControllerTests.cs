/*
 * Tests a controller that keeps a list of Urban Shadows character sheets and treats the newest one
 * as current. Each test builds a fresh controller and creates sheets with CreateASheetFor_as_. It
 * then checks sheet fields, the messages raised through the ShowRol event, bonus lookups, stat
 * changes or the FullJson text. Expected move lists come from the shared
 * MovementsService.Reference catalogue, so the results depend on that catalogue's contents.
 */
using System.Text.RegularExpressions;
using EvraTro.US;
using ObmeRa.Shared;
using ObmeRa.Shared.DW;
using ObmeRa.Shared.UrbanShadows;
using Xunit;

namespace ObmeRa.Tests;

public class UrbanShadowsControllerTests
{
	/// <summary>
	/// The handler must be attached before RequestRoll, because messages raised earlier are not
	/// captured; the returned list stays live and fills in the order the event fires.
	/// </summary>
	static List<RollMessage> Listen(USMainController controller)
	{
		var messages = new List<RollMessage>();
		controller.ShowRol += (sender, msg) => messages.Add(msg);
		return messages;
	}

	/// <summary>
	/// Keeps catalogue order and matches the archetype exactly, so passing All returns only moves
	/// tagged All, not every move.
	/// </summary>
	static List<MovementIDs> Catalogue(USMovement.MovementTypes type, AvailableArchetypes arq)
	{
		return MovementsService.Reference.AllMovements.Where(m => m.TypeOfMovement == type && m.Arquetipe == arq).Select(m => m.ID).ToList();
	}

	[Fact]
	public async Task CreatingASheetMakesItCurrentAndKeepsTheEarlierOnes()
	{
		var controller = new USMainController();
		await controller.CreateASheetFor_as_("Ana", AvailableArchetypes.Hunter);
		await controller.CreateASheetFor_as_("Bea", AvailableArchetypes.Vampire);

		Assert.Equal(new[] { "Ana", "Bea" }, controller.Players.Select(p => p.PlayerName));
		var sheet = controller.Player;
		// The second creation made index 1 current, while index 0 keeps its Hunter data, as the
		// last two assertions check.
		Assert.Same(controller.Players[1], sheet);
		Assert.Equal(AvailableArchetypes.Vampire, sheet.Archetype);
		Assert.Equal((1, 1, 0, -1, -1), (sheet.Blood, sheet.Heart, sheet.Mind, sheet.Soul, sheet.Power));
		Assert.NotEmpty(sheet.NormalAdvances);
		Assert.Equal(3, sheet.Debts.Count);
		Assert.Equal(3, sheet.Definitons.Count);
		Assert.NotEmpty(sheet.Equipe);
		// Assert.Equal compares the sequences element by element, so the sheet must hold the basic
		// moves in catalogue order.
		Assert.Equal(Catalogue(USMovement.MovementTypes.BasicMovements, AvailableArchetypes.All), sheet.BasicMovements);
		Assert.Equal(new[] { MovementIDs.VampireFeed }, sheet.ArchetypeMovements);
		Assert.Equal(1, controller.Players[0].Blood);
		Assert.Equal(AvailableArchetypes.Hunter, controller.Players[0].Archetype);
	}

	[Fact]
	public void EveryArchetypeFindsItsMovesInTheCatalogue()
	{
		// Every enum value except NotSet and All gets a fresh sheet built through Init directly,
		// without a controller.
		foreach (var arq in Enum.GetValues<AvailableArchetypes>().Where(a => a != AvailableArchetypes.NotSet && a != AvailableArchetypes.All))
		{
			var sheet = new UrbanShadowPlayer();
			sheet.Init(arq);
			var archetypeMoves = Catalogue(USMovement.MovementTypes.ArquetipeMovement, arq);

			Assert.NotEmpty(sheet.BasicMovements);
			Assert.NotEmpty(sheet.FactionMovements);
			Assert.NotEmpty(sheet.DebtMovements);
			Assert.NotEmpty(sheet.DramaticMovements);
			Assert.NotEmpty(sheet.ArchetypeMovements);
			// Only the selected archetype moves reach the sheet.
			Assert.All(sheet.ArchetypeMovements, id => Assert.True(MovementsService.Reference.GetMovement(id).IsSelected));
			// At least one catalogue move for the archetype must be missing from the sheet, so a
			// sheet that holds every archetype move fails here.
			Assert.Contains(archetypeMoves, id => !sheet.ArchetypeMovements.Contains(id));
		}
	}

	[Fact]
	public async Task RollingAMoveAddsTheBonusOfItsStat()
	{
		var controller = new USMainController();
		var messages = Listen(controller);
		await controller.CreateASheetFor_as_("Ana", AvailableArchetypes.Hunter);

		await controller.RequestRoll(MovementsService.Reference.GetMovement(MovementIDs.UnleashAnAttack), RollTypes.DW_Simple);

		// The pattern captures two die faces from 1 to 6, the Blood bonus and the total; a new
		// Hunter has Blood 1, so a roll of 4 and 2 reads 4 + 2 + 1 = 7.
		var match = Regex.Match(messages.Single().CustomMessage, @"^tiró por Desatar un ataque \(\+Sangre\): ([1-6]) \+ ([1-6]) \+ (-?\d+) = (-?\d+)$");
		Assert.True(match.Success, messages[0].CustomMessage);
		var parts = Enumerable.Range(1, 4).Select(i => int.Parse(match.Groups[i].Value)).ToArray();
		Assert.Equal(1, parts[2]);
		Assert.Equal(parts[0] + parts[1] + parts[2], parts[3]);
		Assert.Equal(parts[3], messages[0].Result);
		// The message carries "Nombre Apellido", not the "Ana" passed at creation;
		// GetBonusFromPlayer below finds the sheet by that same name.
		Assert.Equal("Nombre Apellido", messages[0].PlayerName);
	}

	[Fact]
	public async Task TheCurrentSheetAnswersItsBonuses()
	{
		var controller = new USMainController();
		Assert.False(controller.isPlayerSet());
		// With no sheet set, -200 comes back instead of an exception.
		Assert.Equal(-200, controller.GetBonus(Characteristics.Blood));

		await controller.CreateASheetFor_as_("Ana", AvailableArchetypes.Hunter);

		Assert.True(controller.isPlayerSet());
		Assert.Equal(1, controller.GetBonus(Characteristics.Blood));
		Assert.Equal(-1, controller.GetBonusFromPlayer("Nombre Apellido", Characteristics.Veil));
		// A Dungeon World stat answers -300, which differs from the -200 given when no sheet is
		// set.
		Assert.Equal(-300, controller.GetBonus(DWStats.DW_STR));
	}

	[Fact]
	public async Task AMoveWithoutARollOnlyAnnouncesTheWish()
	{
		var controller = new USMainController();
		var messages = Listen(controller);
		await controller.CreateASheetFor_as_("Ana", AvailableArchetypes.Hunter);

		await controller.RequestRoll(MovementsService.Reference.GetMovement(MovementIDs.CashInADebt), RollTypes.DW_Simple);
		// A Dungeon World move is not this controller's, so nothing is rolled.
		await controller.RequestRoll(DWMovementsService.DWMovsReference.GetMovement(DWMovementIDs.DW_HackAndSlash), RollTypes.DW_Simple);

		// Single shows that the Dungeon World request raised nothing, while the move without a
		// roll gave one "Quiere:" line with Result 0.
		Assert.Equal("Quiere: Cobrar una deuda", messages.Single().CustomMessage);
		Assert.Equal(0, messages[0].Result);
	}

	[Fact]
	public async Task StatsMoveOneStepAndStayWithinThree()
	{
		var controller = new USMainController();
		await controller.CreateASheetFor_as_("Ana", AvailableArchetypes.Hunter);

		// Blood goes from 1 to 2, and three more clicks stop it at 3; three decrements leave Soul
		// at -3, and Mind stays at 1.
		await controller.StatPlusOneClicked(Characteristics.Blood);
		Assert.Equal(2, controller.Player.Blood);
		for (int i = 0; i < 3; i++)
		{
			await controller.StatPlusOneClicked(Characteristics.Blood);
			await controller.StatMinusOne(Characteristics.Soul);
		}

		Assert.Equal(3, controller.Player.Blood);
		Assert.Equal(-3, controller.Player.Soul);
		Assert.Equal(1, controller.Player.Mind);
	}

	[Fact]
	public async Task ASavedChangeReachesThePlayersJson()
	{
		var controller = new USMainController();
		await controller.CreateASheetFor_as_("Ana", AvailableArchetypes.Hunter);
		await controller.CreateASheetFor_as_("Bea", AvailableArchetypes.Hunter);

		// Only the current sheet, Bea, changes, so the reloaded second entry alone shows Blood 2.
		await controller.StatPlusOneClicked(Characteristics.Blood);

		// Load parses the FullJson text back into sheets, so these checks read the saved state,
		// not the live objects.
		var db = new FakeDB() { StoredPlayers = controller.FullJson };
		db.Load();
		Assert.Equal(new[] { ("Ana", 1), ("Bea", 2) }, db.LoadedPlayers.Select(p => (p.PlayerName, p.Blood)));
		Assert.Equal(controller.Player.Debts.Count, db.LoadedPlayers[1].Debts.Count);
	}
}
