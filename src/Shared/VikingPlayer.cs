/*
 * Abstract observable player base. Setting PlayerName, ID or Points raises PropertyChanged, and
 * since Color is computed from ID, setting ID also notifies Color. IsActivePlayer and ConnectionID
 * change without notification.
 */
namespace ObmeRa.Shared;

public abstract class VikingPlayer : ModelBase, IPlayer
{
	public static string ControllerUserName = "master";


	private string _playerName = "";
	public string PlayerName { get => _playerName; set { _playerName = value; OnPropertyChanged(nameof(PlayerName)); } }

	public string ConnectionID = string.Empty;

	protected VikingPlayer()
	{
	}

	private int _id;
	public abstract void Init();
	public int ID { get => _id; set { _id = value; OnPropertyChanged(nameof(ID)); OnPropertyChanged(nameof(Color)); } }

	private int _points;

	public virtual int Points { get => _points; set { _points = value; OnPropertyChanged(nameof(Points)); } }

	private bool _isActivePlayer;

	public bool IsActivePlayer { get => _isActivePlayer; set { _isActivePlayer = value; } }

	/// <summary>
	/// IDs -1 to 5 map to fixed hex colors, so ID 2 gives #275E7D; any other ID yields an empty
	/// string.
	/// </summary>
	public static string FromIDToColor(int ID)
	{
		string col = "";
		switch (ID)
		{
			case -1:
				col = "#CCC";
				break;
			case 0:
				col = "#549C3B";
				break;
			case 1:
				col = "#A62B2B";
				break;
			case 2:
				col = "#275E7D";
				break;
			case 3:
				col = "#908307";
				break;
			case 4:
				col = "#773696";
				break;
			case 5:
				col = "#696969";
				break;
		}
		return col;
	}

	public string Color { get => FromIDToColor(ID); }
}
