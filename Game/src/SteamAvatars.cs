/*
 * Fetches Steam avatars on background threads and turns them into textures on the main thread.
 * GetAvatar answers at once from steamAvatars, or else queues the callback and starts a worker for
 * any ID that has none running. The worker waits for user info, reads the RGBA pixels, flips them
 * and hands them over through texInfos. Update, run each frame on the main thread, builds the
 * textures and fires every queued callback whose ID now has one. The three private lists are
 * touched only under listLock.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using UnityEngine;

public class SteamAvatars : MonoBehaviour
{
	/// <summary>
	/// Raw pixels passed from the worker thread, because Unity textures must be created on the main
	/// thread.
	/// </summary>
	private class Texture2DInfo
	{
		public Steamworks.CSteamID steamId;
		public int width;
		public int height;
		public Color32[] colors;
	}

	private class AvatarCallback
	{
		public Steamworks.CSteamID steamId;
		public Action<Texture2D> callback;
	}

	/// <summary>
	/// IDs that have a worker running, so that repeat requests start no second thread.
	/// </summary>
	private static List<Steamworks.CSteamID> caching = new List<Steamworks.CSteamID>();
	private static List<Texture2DInfo> texInfos = new List<Texture2DInfo>();
	private static List<AvatarCallback> callbacks = new List<AvatarCallback>();
	private static object listLock = new object();

	/// <summary>
	/// For resuse if multiple objects request an avatar
	/// </summary>
	public static Dictionary<Steamworks.CSteamID, Texture2D> steamAvatars = new Dictionary<Steamworks.CSteamID, Texture2D>();

	/// <param name="steamId">The user ID to get the information of</param>
	/// <param name="callback">The callback to call when Texture2D has been downloaded (option)</param>
	private static void AddCallback(Steamworks.CSteamID steamId, Action<Texture2D> callback)
	{
		// A null callback is still queued, and Update removes it without calling it.
		AvatarCallback s = new AvatarCallback();
		s.steamId = steamId;
		s.callback = callback;

		lock (listLock)
			callbacks.Add(s);
	}

	/// <summary>
	/// Call once per frame
	/// </summary>
	public static void Update()
	{
		//convert all textures to 2d textures in main thread
		lock (listLock)
		{
			for (int i = 0; i < texInfos.Count; i++)
			{
				if (texInfos [i] != null) {
					// A new texture for an ID that is already cached replaces the old entry.
					Texture2D tex = new Texture2D (texInfos [i].width, texInfos [i].height, TextureFormat.RGBA32, true);
					tex.SetPixels32 (texInfos [i].colors);
					tex.Apply ();
					steamAvatars [texInfos [i].steamId] = tex;
				}
			}

			texInfos.Clear();

			//callback and remove AvatarCallback from list
			for (int i = 0; i < callbacks.Count; i++)
			{
				// Callbacks run while listLock is held. The lock is reentrant, so a callback may
				// call GetAvatar on the same thread.
				if (callbacks [i] != null) {
					if (steamAvatars.ContainsKey (callbacks [i].steamId)) {
						if (callbacks [i].callback != null)
							callbacks [i].callback.Invoke (steamAvatars [callbacks [i].steamId]);

						// Stepping i back after RemoveAt keeps the entry that moves into slot i
						// from being skipped.
						callbacks.RemoveAt (i);
						i--;
					}
				}
			}
		}
	}

	/// <summary>
	/// Gets a user's 64x64 avatar
	/// </summary>
	/// <param name="steamId">The user ID to get the information of</param>
	/// <param name="callback">The callback to call when Texture2D has been downloaded (option)</param>
	public static void GetAvatar(Steamworks.CSteamID steamId, Action<Texture2D> callback)
	{
		lock (listLock)
		{
			// A cached ID gets its callback synchronously, inside the lock.
			if (steamAvatars.ContainsKey(steamId))
			{
				if (callback != null)
					callback.Invoke(steamAvatars[steamId]);
			}
			else
			{
				AddCallback(steamId, callback);

				// A request for an ID already in flight only queues its callback.
				if (!caching.Contains(steamId))
				{
					caching.Add(steamId);
					Thread cacheThread = new Thread(() => CacheAvatar(steamId));
					cacheThread.Start();
				}
			}
		}
	}

	private static void CacheAvatar(Steamworks.CSteamID steamId)
	{
		// Steam returns true while user info is still being fetched, so this polls once a second
		// until the data is available.
		while (Steamworks.SteamFriends.RequestUserInformation(steamId, false))
			Thread.Sleep(1000);

		int tempAvatar = Steamworks.SteamFriends.GetMediumFriendAvatar(steamId);

		uint imageWidth, imageHeight;
		bool success = Steamworks.SteamUtils.GetImageSize(tempAvatar, out imageWidth, out imageHeight);

		if (success)
		{
			// Four bytes per pixel, so a 64×64 avatar needs 16384 bytes.
			byte[] tempImage = new byte[imageWidth * imageHeight * 4];
			success = Steamworks.SteamUtils.GetImageRGBA(tempAvatar, tempImage, (int)(imageWidth * imageHeight * 4));

			if (success)
			{
				Color32[] tempColors = new Color32[tempImage.Length / 4];
				for (int i = 0; i < tempColors.Length; i++)
					tempColors[i] = new Color32(tempImage[i * 4], tempImage[i * 4 + 1], tempImage[i * 4 + 2], tempImage[i * 4 + 3]);

				// Swaps row y with row height-1-y to flip the image vertically, because Steam rows
				// run top-down and SetPixels32 starts at the bottom row. For height 64, y stops
				// before 32, so no pair is swapped twice.
				for (int x = 0; x < imageWidth; x++)
					for (int y = 0; y < imageHeight / 2; y++)
					{
						Color32 temp = tempColors[x + imageWidth * y];
						tempColors[x + imageWidth * y] = tempColors[x + imageWidth * (imageHeight - 1 - y)];
						tempColors[x + imageWidth * (imageHeight - 1 - y)] = temp;
					}

				// A zero-sized image or zero ID stores no texture, so Update never fires that ID's
				// queued callbacks.
				if (imageWidth > 0 && imageHeight > 0 && steamId.m_SteamID > 0) {
					Texture2DInfo info = new Texture2DInfo();
					info.steamId = steamId;
					info.width = (int)imageWidth;
					info.height = (int)imageHeight;
					info.colors = tempColors;

					lock (listLock) {
						texInfos.Add (info);
					}
				}
			}
		}

		// The ID is removed whether or not the fetch worked, so a later GetAvatar starts a new
		// worker.
		lock (listLock)
			if (caching.Contains(steamId))
				caching.Remove(steamId);
	}
}
