/*
 * Stores the selected tank parts as one code string in Settings. The string holds two characters
 * per part family, and it is saved to disk whenever it changes.
 */
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

public class PartGarage
{
	public PartGarage()
	{
		// Validify cleans up the stored code, and the setter saves it only if Validify changed it.
		partCode = Content.C_PART.Validify(partCode);
	}
	
	public string partCode
	{
		get
		{
			return Settings.partCode;
		}
		set
		{
			if(Settings.partCode != value)
			{
				Settings.partCode = value;
				Settings.SaveToDisk();
			}
		}
	}
	
	public void SetPart(int famIndex, string partKey)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder(partCode);
		// Family n takes characters 2n and 2n+1; for example, famIndex 2 replaces characters 4 and
		// 5. The layout stays aligned only when partKey is exactly two characters.
		sb.Remove(famIndex*2, 2);
		sb.Insert(famIndex*2, partKey);
		
		partCode = sb.ToString();
		
		// The server is sent the new code only while in a room scene, through gameConn.
		if(Application.loadedLevelName == "Room" || Application.loadedLevelName == "RoomC")
		{
			PIO.gameConn.Send("ChangePartCode", partCode);
		}
	}
}
