/*
 * Tests shared sheet rules without a controller: JSON round trips through Serialize and FakeDB,
 * copying between sheet kinds, debt renaming, NPC and name generation, dice ranges and player
 * colours. Several asserts pin the defaults that Init gives a Hunter sheet, so changing those
 * defaults breaks these tests.
 */
using ObmeRa.Shared;
using ObmeRa.Shared.DW;
using ObmeRa.Shared.UrbanShadows;
using Xunit;

namespace ObmeRa.Tests;

public class SharedRulesTests
{
	[Fact]
	public void ASheetRoundTripsThroughJson()
	{
		var hunter = new UrbanShadowPlayer();
		hunter.Init();
		hunter.StatPlusOne(Characteristics.Night);
		(hunter.Looks, hunter.Behaviour) = ("Ojos cansados", "Callado");

		var loaded = new UrbanShadowPlayer();
		loaded.LoadFromJson(hunter.Serialize());
		// FakeDB is given two sheets, the second of which is never initialised. Load must return
		// both, as the count check at the end shows.
		var db = new FakeDB() { StoredPlayers = FakeDB.GenerateJsonFrom(new List<UrbanShadowPlayer> { hunter, new UrbanShadowPlayer() }) };
		db.Load();

		foreach (var sheet in new[] { loaded, db.LoadedPlayers[0] })
		{
			Assert.Equal("Jonas Stawton", sheet.CharacterName);
			Assert.Equal(AvailableArchetypes.Hunter, sheet.Archetype);
			Assert.Equal((1, 2), (sheet.Blood, sheet.Night));
			Assert.Equal(new[] { "Escopeta", "Pistola" }, sheet.Weapons.Select(w => w.Name));
			// Labels[3] pins the order of the first weapon's labels.
			Assert.Equal(LabelIDs.Recarga, sheet.Weapons[0].Labels[3]);
			Assert.Equal(hunter.Debts.Select(d => (d.OwnerPlayerName, d.InDebtPlayerName, d.Amount)), sheet.Debts.Select(d => (d.OwnerPlayerName, d.InDebtPlayerName, d.Amount)));
			Assert.Equal(hunter.BasicMovements, sheet.BasicMovements);
			Assert.True(sheet.isPowerCheck);
			Assert.Equal("Cristales rotos", sheet.DamageLowText);
			Assert.Equal(("Ojos cansados", "Callado"), (sheet.Looks, sheet.Behaviour));
		}
		Assert.Equal(2, db.LoadedPlayers.Count);
	}

	[Fact]
	public void CopyingFromAnotherKindOfSheetResetsToDefaults()
	{
		var sheet = new UrbanShadowPlayer();
		sheet.Init(AvailableArchetypes.Mage);

		// A DWPlayer is not an UrbanShadowPlayer, so the copy falls back to a fresh sheet and the
		// Mage values are wiped.
		sheet.CopyAllValuesFrom(new DWPlayer());

		Assert.Equal(AvailableArchetypes.NotSet, sheet.Archetype);
		Assert.Equal("", sheet.CharacterName);
		Assert.Empty(sheet.Debts);
		Assert.Equal(0, sheet.Blood);
	}

	[Fact]
	public void RenamingACharacterRenamesItsSideOfItsDebts()
	{
		var sheet = new UrbanShadowPlayer();
		sheet.Init(AvailableArchetypes.Hunter);

		sheet.CharacterName = "Ana";

		// Setting CharacterName rewrites this player's side of each default debt. It becomes the
		// owner of the first debt and the debtor of the second, while the other side keeps its
		// blank placeholder.
		Assert.Equal(("Ana", "__________"), (sheet.Debts[0].OwnerPlayerName, sheet.Debts[0].InDebtPlayerName));
		Assert.Equal(("__________", "Ana"), (sheet.Debts[1].OwnerPlayerName, sheet.Debts[1].InDebtPlayerName));
		// The fixed owner of the Corrupted's contract keeps its label.
		var corrupted = new UrbanShadowPlayer();
		corrupted.Init(AvailableArchetypes.Corrupted);
		corrupted.CharacterName = "Eva";
		Assert.Equal(("Jefe demoníaco", "Eva"), (corrupted.Debts[0].OwnerPlayerName, corrupted.Debts[0].InDebtPlayerName));
	}

	[Fact]
	public void NPCIdeasAndNamesComeInTheAmountAsked()
	{
		var manager = new NPCManager();

		Assert.False(string.IsNullOrEmpty(manager.Gimme(NPCManager.NPCFields.motive)));
		Assert.Equal(3, manager.GimmeX(NPCManager.NPCFields.trait, 3).Count);
		Assert.Empty(manager.GimmeX(NPCManager.NPCFields.role, 0));
		Assert.Equal(5, manager.Gimme5(NPCManager.NPCFields.quirck).Count);
		Assert.All(manager.GimeNames(4).Concat(new NamesService().GimeNames()), n => Assert.False(string.IsNullOrEmpty(n.Name + n.Surname)));
		Assert.Equal(4, manager.GimeNames(4).Count);
		// An NPCFields value that no switch arm covers throws instead of returning empty text.
		Assert.Throws<System.Runtime.CompilerServices.SwitchExpressionException>(() => manager.Gimme((NPCManager.NPCFields)9));
	}

	[Fact]
	public void DiceStayWithinTheirFaces()
	{
		for (int i = 0; i < 300; i++)
		{
			Assert.InRange(Dices.RollDX(8), 1, 8);
			Assert.InRange(Dices.rollD6(), 1, 6);
			Assert.InRange(Dices.rollD100(), 1, 100);
		}
		// With both flags set, the first entry is expected to be 1, with no 3 and at least one -1
		// among 200 dice. Without the flags, a 3 does appear.
		var pool = Dices.rollD6(200, true, true);
		Assert.Equal(200, pool.Count);
		Assert.Equal(1, pool[0]);
		Assert.DoesNotContain(3, pool);
		Assert.Contains(-1, pool);
		Assert.Contains(3, Dices.rollD6(200));
	}

	[Fact]
	public void PlayerColoursFollowTheID()
	{
		var player = new DWPlayer() { ID = 2 };

		Assert.Equal("#275E7D", player.Color);
		// IDs outside the colour table are expected to give #CCC for -1 and an empty string for 6.
		Assert.Equal("#CCC", VikingPlayer.FromIDToColor(-1));
		Assert.Equal("#696969", VikingPlayer.FromIDToColor(5));
		Assert.Equal("", VikingPlayer.FromIDToColor(6));
	}
}
