// Stands in for the game's "SSLU Game v94" room (a game's lobby and its rounds); its logic comes
// with later issues.
namespace Server
{
	public class GameRoom : RoomHandler
	{
	}
}
