using UnityEngine;

public class ChallengeDef {
	public string key; //key without any spaces, used in most cases except to display the name
	public string stat; //stat that is associated with the challenge
	public string title; //the name that is displayed in the Challenges Screen
	public string desc; //the description that is displayed in the Challenges Screen and the Challenge Complete Screen
	public int goal; //the number needed to complete this challenge based on stat goal
	public int xpReward; //the XP reward for compeleting the challenge

	//constructor
	public ChallengeDef(string k, string stat, int g, string t, string d, int reward)
	{
		key = k;
		this.stat = stat;
		goal = g;
		title = t;
		desc = d;
		xpReward = reward;
	}

	//gets the current stat progress
	public int getProgress() {
		return Me.statCenter.getStat(stat);
	}

	//checks if the challenge is complete
	public bool getComplete() {
		// Completion is derived from the live stat every call and is not stored, so it follows any
		// change in that stat.
		return getProgress() >= goal;
	}

	//gets the icon which is displayed in the Challenges screen and in the Challenge Complete Screen and in the Screen Xray
	public Sprite getIcon() {
		// Throws KeyNotFoundException if the key was not registered when C_Challenges was built.
		return Content.C_CHAL.challengeIcons [key];
	}
}
