/*
 * Keeps muted user ids in a static list saved to PlayerPrefs as one comma-joined string under
 * "mutelist", and every change rewrites the whole string. Init loads the saved ids.
 */
using UnityEngine;
using System.Collections.Generic;

public class MuteList {

	public static List<string> muted = new List<string>();

	public static void Init(){
		string l = PlayerPrefs.GetString("mutelist", string.Empty);
		// Saved ids go back through muteUser, so duplicates are skipped and each accepted id saves
		// again.
		string[] ls = l.Split(new char[] { ',' });
		foreach(string s in ls){
			muteUser(s);
		}
	}

	public static bool isMuted(string cuid){
		return muted.Contains(cuid);
	}
	public static void muteUser(string cuid){
		if(!muted.Contains(cuid)){
			// While a client is connected, its own id is not added; with no client, any id is
			// accepted.
			if(PIO.client == null || cuid != PIO.client.ConnectUserId){
				muted.Add(cuid);
				Save();
			}
		}
	}
	public static void unmuteUser(string cuid){
		if(muted.Contains(cuid)){
			muted.Remove(cuid);
			Save();
		}
	}
	public static void toggleUser(string cuid){
		if(muted.Contains(cuid)){
			muted.Remove(cuid);
			Save();
		} else if(PIO.client == null || cuid != PIO.client.ConnectUserId){
			muted.Add(cuid);
			Save();
		}
	}

	public static void Save(){
		string l = string.Join(",", muted.ToArray());
		PlayerPrefs.SetString("mutelist", l);
	}
}
