/*
 * Dungeon World client controller built around one DWPlayer supplied at construction. It records
 * sheets in Players, rebuilds the FullJson snapshot on every stored change, and turns movement and
 * raw dice requests into RollMessage events on ShowRol. Move rolls are 2d6 plus the bonus for the
 * movement's Roll stat, and a third die is dropped for advantage or disadvantage. ShowRol needs a
 * subscriber before any roll, since PublishRoll invokes it directly.
 */
using ObmeRa.Shared;
using ObmeRa.Shared.DW;
using ObmeRa.Shared.PbtA;
using System.Text.Json;
using System.Collections.Generic;
using System.Linq;
using System;

using System.Threading.Tasks;
using ObmeRa.Client.Services;

namespace EvraTro.DW;

public class DWMainController : ClientPbtAServiceBase<DWMovementIDs, DWStats>
{
	public List<DWPlayer> Players { get; set; } = new List<DWPlayer>();
	/// <summary>
	/// Typed view over the base Player field, so base-class methods and this class share one
	/// instance.
	/// </summary>
	public new DWPlayer Player { get => (DWPlayer)base.Player; set => base.Player = value; }

	public event EventHandler<RollMessage> ShowRol;


	public string FullJson = "";

	public DWMainController(DWPlayer p)
	{
		Player = p;
	}

	/// <summary>
	/// Initializes the constructor-supplied Player in place, so calling it again adds the same
	/// instance to Players a second time.
	/// </summary>
	public async Task CreateASheetFor_as_(string Owner, DWClasses prof)
	{
		Player.Init(prof);
		Player.PlayerName = Owner;
		Players.Add(Player);
	}

	public async Task RequestFullPlayersJson()
	{
		FullJson = JsonSerializer.Serialize(Players);
	}

	public async Task StoreChangesOn(DWPlayer player, string details)
	{
		await RequestFullPlayersJson();
	}

	/// <summary>
	/// Calls with a DWPlayer argument bind here in preference to the interface override below. An
	/// unmapped die type gets 0 sides, and RollDX(0) then returns 1.
	/// </summary>
	public async Task RequestRawRol(DWPlayer player, List<DiceTypes> dices)
	{
		int final = 0;
		var message = $"{Player.CharacterName} tiró ";

		foreach (var d in dices)
		{
			var sides = d switch
			{
				DiceTypes.d4 => 4,
				DiceTypes.d6 => 6,
				DiceTypes.d8 => 8,
				DiceTypes.d10 => 10,
				DiceTypes.d12 => 12,
				DiceTypes.d20 => 20,
				_ => 0
			};
			var res = Dices.RollDX(sides);
			final += res;
			message += $" 1d{sides}({res}), ";
		}
		message += $" total {final}";
		// The DW_Damage ID makes PublishRoll flag this message as damage.
		PublishRoll(Player.CharacterName, DWMovementIDs.DW_Damage, message, final);

	}

    public override Task RequestRawRol(IPbtAPlayer player, List<DiceTypes> dices)
    {
        return Task.CompletedTask;
    }

 

    public override async Task RequestRollInternal(DWMovementIDs movID, RollTypes rtype)
	{
		var foundMov = ObmeRa.Shared.DW.DWMovementsService.DWMovsReference.GetMovement(movID);

		if (!foundMov.HasRoll())
		{
			PublishRoll(Player.CharacterName, movID, $"Quiere: {foundMov.Tittle}", 0);
			return;
		}

		int d1 = ObmeRa.Shared.Dices.rollD6();
		int d2 = ObmeRa.Shared.Dices.rollD6();
		int d3 = ObmeRa.Shared.Dices.rollD6();

		int bonus = 0;
		if (Player != null)
			bonus = Player.getBonus(foundMov.Roll);

		if (rtype == RollTypes.DW_Simple)
		{
			PublishRoll(Player.CharacterName, movID, $"tiró por {foundMov.Roll.ToUI()}: {d1} + {d2} + {bonus} = {d1 + d2 + bonus}", d1 + d2 + bonus);
		}
		else
		{
			// Descending order: 5,2,4 becomes 5,4,2, so advantage keeps 5+4 and drops 2, while
			// disadvantage keeps 4+2 and drops 5.
			var sorted = new List<int> { d1, d2, d3 };
			sorted = sorted.OrderByDescending(x => x).ToList();


			// For a roll type that is neither advantage nor disadvantage, these stay 0 and the
			// published result is just the bonus.
			int discarded = 0;
			int higher = 0;
			int lower = 0;
			string rollLabel = "";
			if (rtype == RollTypes.DW_Adventage)
			{
				discarded = sorted[2];
				higher = sorted[0];
				lower = sorted[1];
				rollLabel = "con ventaja";
			}
			if (rtype == RollTypes.DW_Dissadventage)
			{
				discarded = sorted[0];
				higher = sorted[1];
				lower = sorted[2];
				rollLabel = "con desventaja";
			}
			PublishRoll(Player.CharacterName, movID, $"tiró por {foundMov.Roll.ToUI()} {rollLabel} : no[{discarded}] {higher} + {lower} + {bonus} = {higher + lower + bonus}", higher + lower + bonus);
		}


	}

	private void PublishRoll(string PlayerName, DWMovementIDs movID, string msg, int result, bool isDamage = false)
	{
		if (movID == DWMovementIDs.DW_Damage)
		{
			isDamage = true;
		}
		ShowRol.Invoke(this, new RollMessage()
		{
			isDamage = isDamage,
			PlayerName = PlayerName,
			CustomMessage = msg,
			Result = result
		});
	}

	/// <summary>
	/// Only an exact DWPlayer type reaches the typed overload; any other T completes without
	/// effect.
	/// </summary>
	public override async Task StoreChangesOn<T>(T player, string details)
	{
		if (typeof(T) == typeof(DWPlayer))
		{
			await StoreChangesOn((DWPlayer)(object)player, details);
		}
	}
}
