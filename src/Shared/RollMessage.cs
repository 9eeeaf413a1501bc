/*
 * Payload for a published roll: who rolled, the display text, the numeric result, and whether it
 * counts as damage.
 */
namespace ObmeRa.Shared;

public class RollMessage
{
	public int Result;
	public bool isDamage;

	public string PlayerName = "";
	public string CustomMessage = "";

	public RollMessage()
	{
	}

	public RollMessage(string Name, string msg, int value, bool _isDamage)
	{
		PlayerName = Name;
		CustomMessage = msg;
		Result = value;
		isDamage = _isDamage;
	}
}
