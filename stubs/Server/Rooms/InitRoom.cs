// Stands in for the game's "SSLU Init v94" room: each user's own room (its id is the user id).
// Its game logic comes with later issues; for now a second login of the same user takes over.
namespace Server
{
	public class InitRoom : RoomHandler
	{
		public override void OnJoin(Player player)
		{
			foreach (var other in Players.ToArray())
			{
				if (other != player)
				{
					other.Send("DisconnectReason", "logged_on_elsewhere");
					other.Disconnect("logged_on_elsewhere");
				}
			}
		}
	}
}
