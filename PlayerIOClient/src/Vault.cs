// The Client's data services: BigDB reads, the PayVault of coins and items, and the error log.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	public class BigDB
	{
		private readonly Internal.ServerEndpoint web;

		internal BigDB(Internal.ServerEndpoint web) { this.web = web; }

		/// <summary>The objects of a table whose index value lies between start and stop (either
		/// may be null for open), after the given leading index values, in index order.</summary>
		public void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			web.LoadIndexRange(table, index, bound(indexPath, start), bound(indexPath, stop), limit, objects => {
				successCallback?.Invoke((objects ?? new List<identifier115.identifier265>()).ConvertAll(o => new DatabaseObject(o)).ToArray());
			}, errorCallback);
		}

		private static List<identifier115.identifier247> bound(object[] indexPath, object value)
		{
			var values = (indexPath ?? new object[0]).ToList();
			if (value != null)
				values.Add(value);
			return values.ConvertAll(Converter.ToValue);
		}
	}

	/// <summary>An object of a BigDB table: its key and named values.</summary>
	public class DatabaseObject
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public DatabaseObject() { }

		internal DatabaseObject(identifier115.identifier265 stored)
		{
			Key = stored.identifier266;
			foreach (var property in stored.identifier268 ?? new List<identifier115.identifier244>())
				properties[property.identifier245] = Converter.FromValue(property.identifier246);
		}

		public string Key { get; private set; }

		public void Set(string propertyName, object value) { properties[propertyName] = value; }

		public int GetInt(string propertyName, int defaultValue) { return get(propertyName, defaultValue); }

		public DateTime GetDateTime(string propertyName, DateTime defaultValue) { return get(propertyName, defaultValue); }

		private T get<T>(string propertyName, T defaultValue)
		{
			object value;
			return properties.TryGetValue(propertyName, out value) && value is T ? (T)value : defaultValue;
		}
	}

	/// <summary>The user's coins and items, as of the last Refresh or Buy.</summary>
	public class PayVault
	{
		private readonly Internal.ServerEndpoint web;
		private identifier115.identifier346 contents;

		internal PayVault(Internal.ServerEndpoint web) { this.web = web; }

		public int Coins { get { return loaded().identifier348; } }

		public bool Has(string itemKey) { return (loaded().identifier349 ?? new List<identifier115.identifier350>()).Exists(i => i.identifier352 == itemKey); }

		public void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			web.PayVaultRefresh(null, null, vault => {
				contents = vault;
				successCallback?.Invoke();
			}, errorCallback);
		}

		/// <summary>Buys the items with the vault's coins; storeItems puts them in the vault.</summary>
		public void Buy(bool storeItems, BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			web.PayVaultBuy(items.Select(i => new Item { ItemKey = i.ItemKey }).ToList(), storeItems, null, vault => {
				contents = vault;
				successCallback?.Invoke();
			}, errorCallback);
		}

		private identifier115.identifier346 loaded()
		{
			if (contents == null)
				throw new PlayerIOError(ErrorCode.VaultNotLoaded, "Cannot access the vault before Refresh() has been called.");
			return contents;
		}
	}

	public class ErrorLog
	{
		private readonly Internal.ServerEndpoint web;

		internal ErrorLog(Internal.ServerEndpoint web) { this.web = web; }

		/// <summary>Stores the error with the backend, without waiting for it.</summary>
		public void WriteError(string error) { web.WriteError("Client", error, null, null, null, null, null); }
	}
}
