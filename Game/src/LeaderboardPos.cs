/*
 * Queues leaderboard rank-up notices and plays them one at a time. UpdatePos queues a server
 * update when the rank improves or is new. OnFrm shows the next one after more than 100
 * consecutive calls in the lobby or a room scene with no notice up. Each notice runs a timeline in
 * FixedUpdate: slide in, pause, count the rank down, hold, show an optional "Top N" cheer, slide
 * out and call Hide. The static notif holds the notice on screen.
 */
using UnityEngine;
using System.Collections;
using PlayerIOClient;
using System.Collections.Generic;

public class LeaderboardPos : MonoBehaviour {
	public static GameObject prefab = null;
	public static Queue<LPItem> queue = new Queue<LPItem>();
	public static GameObject notif = null;
	public LPItem lpItem;
	public int startRank;
	public int endRank;
	bool cheer;
	int cheerPauseTimer;
	int lastRank;
	int timer;
	/// <summary>
	/// Milestone thresholds in ascending order. Init uses the first one that the rank change
	/// crosses.
	/// </summary>
	int[] cheerVals = new int[]{1, 2, 3, 4, 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 150, 200, 250, 300, 350, 400, 450, 500, 550, 600, 650, 700, 750, 800, 850, 900, 950, 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2250, 2500, 2750, 3000, 3250, 3500, 3750, 4000, 4250, 4500, 4750, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 11000, 12000, 13000, 14000, 15000, 16000, 17000, 18000, 19000, 20000};
	/// <summary>
	/// Starting high keeps the glow hidden until a rank tick resets it.
	/// </summary>
	int glowTimer = 1000;

	public static void UpdatePos(Message m) {
		LPItem item = new LPItem {
			statKey = m.GetString(0), val = m.GetInt(1), rank_old = m.GetInt(2), rank_new = m.GetInt(3), count = m.GetInt(4)
		};

		if (item.rank_new > 0) {
			// Lower rank numbers are better, so only drops in number or a first ranking are
			// queued.
			if (item.rank_new < item.rank_old || item.rank_old == 0) {
				queue.Enqueue(item);
			}
		}
	}

	static int validTimer = 0;
	public static void OnFrm() {
		if (queue.Count > 0 && notif == null) {
			if (Application.loadedLevelName == "Lobby" || Application.loadedLevelName == "Room" || Application.loadedLevelName == "RoomC") {
				validTimer++;
				if (validTimer > 100) Show();
			} else {
				validTimer = 0;
			}
		}
		else {
			validTimer = 0;
		}
	}

	public static void Show() {
		if (notif == null && queue.Count > 0) {
			LPItem item = queue.Dequeue();
			notif = Spawn.GO(prefab, null, 0f, -50);
			notif.Comp<LeaderboardPos>().Init(item);
		}
	}

	public static void Hide() {
		if (notif != null) {
			Destroy(notif);
			notif = null;
		}
	}

	public void Init(LPItem item) {
		lpItem = item;
		// With no old rank the count starts at the new rank, so no counting happens.
		startRank = item.rank_old > 0 ? item.rank_old : item.rank_new;
		endRank = item.rank_new;
		transform.Find("Rank").TMP().text = (startRank).AddCommas();
		lastRank = startRank;
		transform.Find("Cheer").SetScale(0);
		for(int i = 0; i < cheerVals.Length; i++) {
			// Picks the smallest threshold the move crosses. Going from 12 to 4, thresholds 1 to 3
			// fail, and 4 gives "Top 4!".
			if (endRank <= cheerVals[i] && startRank > cheerVals[i]) {
				cheer = true;
				transform.Find("Cheer").TMP().text = "Top " + cheerVals[i] + "!";
				transform.Find("Cheer").TMP().SetAlpha(1);
				break;
			}
		}
	}

	public void FixedUpdate() {
		glowTimer++;
		if (glowTimer <= 20) transform.Find("Glow").SR().SetAlpha(.75f * (1f-(glowTimer/20f)));
		else transform.Find("Glow").SR().SetAlpha(0);
		timer++;
		if (timer <= 10) {
			transform.SetY(-5 - KMath.EaseOut(2, 0, timer/10f));
		} else if (timer <= 60) {

		} else if (timer <= 80) {
			// The square root makes the count move fastest early. Max stops it going below
			// endRank. From 100 to 40 at timer 65, pct is 0.5, so it shows 70.
			float pct = Mathf.Sqrt((timer-60)/20f);
			int num = Mathf.Max(endRank, startRank + Mathf.RoundToInt((endRank - startRank) * pct));
			transform.Find("Rank").TMP().text = num.AddCommas();
			// Each time the displayed number changes, a beep plays and the glow flash restarts.
			if (lastRank != num) {
				Audio.Play(Game.audio.xpbeep, Vector3.zero, 1, 1);
				glowTimer = 0;
			}
			lastRank = num;
			if (cheer && timer == 80) Audio.Play(Game.audio.topLeaderboardCheer, Vector3.zero, 1, 1);
		} else if (timer <= 110) {
			transform.Find("Rank").TMP().text = (endRank).AddCommas();
		} else if (timer <= 125) {
			if (cheer) {
				transform.Find("Cheer").SetScale(KMath.EaseIn(0, 1, (timer-110)/15f));
				if (timer == 125) {
					glowTimer = 0;
					transform.Find("Cheer").Find("Stars").Comp<ParticleSystem>().Emit(40);
				}
			}
		} else if (timer <= 190) {
			// Stepping timer back holds this stage for 150 steps while the cheer glow fades.
			// Without a cheer the timeline runs on to 190.
			if (cheer && cheerPauseTimer < 150) {
				cheerPauseTimer++;
				timer--;
				transform.Find("Cheer").Find("Glow").SR().SetAlpha(.5f * (1 - cheerPauseTimer/150f));
			}
		} else if (timer <= 200) {
			transform.SetY(-5 - KMath.EaseIn(0, 2, (timer-190)/10f));
		} else {
			Hide();
		}
	}
}

public class LPItem {
	public string statKey;
	public int val;
	public int rank_old;
	public int rank_new;
	public int count;
}
