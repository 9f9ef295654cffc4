/*
 * Routes tournament connection messages by type: tourney info, match entry, chat, game notices and
 * XP updates go to their handlers, and DisconnectReason codes become user-facing notices.
 * Disconnect clears the tournament connection, hides the leavetourney loading cover and changes to
 * the Lobby scene.
 */
using UnityEngine;
using PlayerIOClient;

public static class TournamentHandler {
	
	public static void handleMessage(object sender, Message m) {
		switch(m.Type) {
			case "TourneyInfo":
				Tournament.GotTourneyInfo(m);
				break;
			case "EnterTourneyMatch":
				// The payload is read by index as a string then an int.
				Tournament.EnterMatch(m.GetString(0), m.GetInt(1));
				break;
			case "ChatMessage":
				Tournament.chat.GotMessage(m);
				break;
			case "GameMessage":
				GameMessage.Show(m.GetString(0));
				// A game notice also hides all loading covers.
				LoadingCover.HideAll();
				break;
			case "XPUpdate":
				Me.xp = m.GetInt(0);
				break;
			case "DisconnectReason":
				switch(m.GetString(0)) {
					case "missed_turns":
						GameMessage.Show("You were kicked because you missed too many turns!");
						break;
					// mission_over and any code not listed here show no notice.
					case "mission_over":
						break;
					case "mission_hero_already_exists":
						GameMessage.Show("Error starting mission.  Please try again.");
						break;
					case "host_idle":
						GameMessage.Show("You have been kicked because you were idle.");
						break;
					case "kicked":
						GameMessage.Show("You have been kicked by the host.");
						break;
					case "full":
						GameMessage.Show("The tournament you attempted to join is is full.");
						break;
					case "inprogress":
						GameMessage.Show("The tournament you attempted to join is already in progress.");
						break;
					case "gamekilled":
						GameMessage.Show("The game has been shut down.");
						break;
					case "sameidjoined":
						GameMessage.Show("An error has occurred.  Please try again.");
						break;
				}
				break;
		}
	}
	
	public static void Disconnect(object sender, string reason) {
		PIO.tournamentConn = null;
		LoadingCover.Hide("leavetourney");
		Transition.ChangeScene("Lobby");
	}
}
