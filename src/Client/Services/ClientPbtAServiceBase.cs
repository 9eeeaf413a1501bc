/*
 * Shared base for the game-specific client controllers, holding the current Player. RequestRoll
 * forwards a movement to the subclass's RequestRollInternal only when the movement's concrete type
 * matches the TMovements enum. GetBonus reads from Player and returns sentinel codes when it
 * cannot.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ObmeRa.Shared;
using ObmeRa.Shared.DW;
using ObmeRa.Shared.PbtA;
using ObmeRa.Shared.UrbanShadows;

namespace ObmeRa.Client.Services;

public abstract class ClientPbtAServiceBase<TMovements, TStats> : IClientPbtAService
{
	List<IPbtAPlayer> Players = new List<IPbtAPlayer>();

	protected IPbtAPlayer Player;

	public abstract Task RequestRollInternal(TMovements ID, RollTypes rType);
	public abstract Task RequestRawRol(IPbtAPlayer player, List<DiceTypes> dices);
	public abstract Task StoreChangesOn<T>(T player, string details);

	public int GetBonusFromPlayer(string characterName, TStats stat)
	{
		return Player.getBonus(stat);
	}

	public Task RequestRoll(IMovement mov, RollTypes rType)
	{
		var uMov = mov as USMovement;

		if (mov is USMovement && typeof(TMovements) == typeof(MovementIDs))
		{
			// The typeof check guarantees TMovements is this ID's enum, so boxing through object
			// lets the generic cast succeed.
			return RequestRollInternal((TMovements)(object)uMov.ID, rType);
		}
		if (mov is DWMovement && typeof(TMovements) == typeof(DWMovementIDs))
		{
			var dwMov = mov as DWMovement;
			return RequestRollInternal((TMovements)(object)dwMov.ID, rType);
		}
		return Task.Delay(1);
	}

	public int GetBonus<T>(T stat)
	{
		if (!isPlayerSet())
		{
			// Sentinels: -200 means no Player is set, and -300 means T is not TStats.
			return -200;
		}
		if (typeof(T) != typeof(TStats))
		{
			return -300;
		}

		return Player.getBonus<T>(stat);
	}

	public bool isPlayerSet()
	{
		return Player != null;
	}
}
