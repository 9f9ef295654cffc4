/*
 * Saves and loads a list of play codes through native iOS functions, joining them into one
 * '|'-separated string on save and splitting that string back into a list on load.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PlayerIOClient.Internal
{
	class PlayCodeStorage
	{
		[DllImport("__Internal")]
		private static extern void __PlayerIO_PlayCodeStorage_IOS_SetPlayCodes(string playCode);
		
		[DllImport("__Internal")]
		private static extern string __PlayerIO_PlayCodeStorage_IOS_GetPlayCodes();
		
		/// <summary>
		/// Gets all the stored playcodes
		/// </summary>
		public static List<string> GetPlayCodes()
		{
			// Splitting on '|' reverses the join in SetPlayCodes, and empty pieces are dropped, so
			// "a||b" yields two codes.
			string[] playCodes = __PlayerIO_PlayCodeStorage_IOS_GetPlayCodes().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

			return new List<string>(playCodes);
		}
		
		/// <summary>
		/// Sets all the stored playcodes
		/// </summary>
		public static void SetPlayCodes(List<string> playCodes)
		{
			__PlayerIO_PlayCodeStorage_IOS_SetPlayCodes(string.Join("|", playCodes.ToArray()));
		}
	}
}
