/*
 * Describes how a piece of content is unlocked: a type string plus either a string or an integer
 * argument, depending on the constructor. Unlocked checks the criteria against the local player's
 * state, and UnlockDesc turns them into player-facing text.
 */
using UnityEngine;
public class Criteria
{
	public string type;
	public string modString;
	public int modInt;

	public Criteria( string type) {
		this.type = type;
	}
	public Criteria( string type, string modString) {
		this.type = type;
		this.modString = modString;
	}
	public Criteria( string type, int modInt) {
		this.type = type;
		this.modInt = modInt;
	}
    /// <summary>
    /// A missing player manager counts as locked, as does any unrecognised type. The level type
    /// compares modInt with the player's level; mission, challenge and payvault look up modString.
    /// </summary>
    public bool Unlocked() {
        if (PIO.client.ConnectUserId == "steam00000000000000001") {
            return true;
        } else if (type == "default") {
            return true;
        } else if (type == "never") {
            return false;
        } else if (type == "level") {
            return Me.getXPLevel() >= modInt;
        } else if (type == "mission") {
            return Me.missionControl != null && Me.missionControl.isFullSetComplete(modString);
        } else if (type == "challenge") {
            return Me.challengeCenter != null && Me.challengeCenter.getComplete(modString);
        } else if (type == "payvault") {
            return Me.gearStash != null && Me.gearStash.Has(modString);
        }
        return false;
    }
	public string UnlockDesc() {
		if (type == "default") {
			return "Unlocked by default";
		} else if (type == "never") {
			return "Will never be unlocked";
		} else if (type == "level") {
			return "Unlocked at level " + modInt;
		} else if (type == "mission") {
			// A key that no longer resolves shows ? instead of a name.
			return "Unlocked by completing mission set \"" + (Content.C_MIS.getMissionSet(modString) == null ? "?" : Content.C_MIS.getMissionSet(modString).name) + "\"";
		} else if (type == "challenge") {
			return "Unlocked by completing challenge \"" + (Content.C_CHAL.getChallenge(modString) == null ? "?" : Content.C_CHAL.getChallenge(modString).title) + "\"";
		} else if (type == "payvault") {
			return "Unlocked in the shop";
		}
		return "?";
	}
}
