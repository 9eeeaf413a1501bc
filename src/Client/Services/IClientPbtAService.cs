/*
 * Client-side contract for requesting a movement roll with a roll type, reading stat bonuses,
 * checking player setup and storing player changes.
 */
using ObmeRa.Shared.DW;
using ObmeRa.Shared.PbtA;

namespace ObmeRa.Client.Services
{
    public interface IClientPbtAService
    {
        Task RequestRoll(IMovement mov, RollTypes rType);
        int GetBonus<T>(T stat);
        bool isPlayerSet();

        Task StoreChangesOn<T>(T player, string details);
    }
}
