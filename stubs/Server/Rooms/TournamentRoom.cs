// Stands in for the game's "SSLU Tournament v94" room; its logic comes with later issues.
namespace Server
{
	public class TournamentRoom : RoomHandler
	{
	}
}
