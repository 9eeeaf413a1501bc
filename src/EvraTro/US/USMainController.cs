/*
 * Urban Shadows client controller. It creates a new UrbanShadowPlayer for each sheet and moves
 * stats up or down by one. After each change it rebuilds FullJson from the whole Players list
 * through FakeDB. Move rolls are always 2d6 plus the bonus the player derives from the movement,
 * and the roll type argument is not consulted.
 */
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using ObmeRa.Shared.UrbanShadows;
using ObmeRa.Client.Services;
using ObmeRa.Shared;
using ObmeRa.Shared.DW;
using ObmeRa.Shared.PbtA;

namespace EvraTro.US;

public class USMainController : ClientPbtAServiceBase<MovementIDs, Characteristics>
{
	public List<UrbanShadowPlayer> Players { get; set; } = new List<UrbanShadowPlayer>();
	public new UrbanShadowPlayer Player { get => (UrbanShadowPlayer)base.Player; set => base.Player = value; }

	public event EventHandler<RollMessage> ShowRol;

	public string FullJson = "";

	public USMainController()
	{
	}

	public async Task CreateASheetFor_as_(string Owner, AvailableArchetypes prof)
	{
		// Because Player is replaced, earlier sheets stay reachable only through Players.
		Player = new UrbanShadowPlayer();
		Player.Init(prof);
		Player.PlayerName = Owner;
		Players.Add(Player);
	}

	public async Task RequestFullPlayersJson()
	{
		FullJson = FakeDB.GenerateJsonFrom(Players);
	}

	public async Task StoreChangesOn(UrbanShadowPlayer player, string details)
	{
		await RequestFullPlayersJson();
	}

	/// <summary>
	/// Dispatches to the typed overload only when T is exactly UrbanShadowPlayer.
	/// </summary>
	public override async Task StoreChangesOn<T>(T player, string details)
	{
		if (typeof(T) == typeof(UrbanShadowPlayer))
		{
			await StoreChangesOn((UrbanShadowPlayer)(object)player, details);
		}
	}

	public async Task StatPlusOneClicked(Characteristics ch)
	{
		Player.StatPlusOne(ch);
		// The bonus is read after the change, so the message shows the new value.
		await this.StoreChangesOn(Player, $"Sube uno en {ch.ToUI()} ({Player.getBonus(ch)})");
	}
	public async Task StatMinusOne(Characteristics ch)
	{
		Player.StatMinusOne(ch);
		await this.StoreChangesOn(Player, $"Baja uno en {ch.ToUI()} ({Player.getBonus(ch)})");
	}

	public async Task RequestRawRol(USMainController player, List<DiceTypes> dices)
	{
		//is a No op in Urban Shadow
	}

	public override Task RequestRawRol(IPbtAPlayer player, List<DiceTypes> dices)
	{
		return Task.CompletedTask;
	}

	/// <summary>
	/// Damage is never inferred here: isDamage is only what the caller passes, and every call in
	/// this class leaves it false.
	/// </summary>
	private void PublishRoll(string PlayerName, MovementIDs movID, string msg, int result, bool isDamage = false)
	{
		ShowRol.Invoke(this, new RollMessage()
		{
			isDamage = isDamage,
			PlayerName = PlayerName,
			CustomMessage = msg,
			Result = result
		});
	}

	public override async Task RequestRollInternal(MovementIDs movID, ObmeRa.Shared.DW.RollTypes rType)
	{
		var foundMov = ObmeRa.Shared.UrbanShadows.MovementsService.Reference.GetMovement(movID);

		if (!foundMov.HasRoll())
		{
			PublishRoll(Player.CharacterName, movID, $"Quiere: {foundMov.Tittle}", 0);
			return;
		}
		int d1 = ObmeRa.Shared.Dices.rollD6();
		int d2 = ObmeRa.Shared.Dices.rollD6();

		int bonus = 0;
		// The bonus is looked up from the movement itself rather than from a stat.
		if (Player != null)
			bonus = Player.getBonus((IMovement)foundMov);
		PublishRoll(Player.CharacterName, movID, $"tiró por {foundMov.ToUI()}: {d1} + {d2} + {bonus} = {d1 + d2+bonus}", d1 + d2 + bonus);
	}

}
