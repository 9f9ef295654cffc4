/*
 * Exercises BigDB and PayVault against the shared StandInFixture backend: the PayVaultItems
 * catalogue loaded through its ByPrice index, buying that succeeds only with enough coins, and
 * ErrorLog.WriteError reaching the backend's log.
 */
using System;
using System.Linq;
using System.Threading;
using PlayerIOClient;
using Xunit;
using static Tests.Library.StandInFixture;

namespace Tests.Library
{
	[Collection("StandIn")]
	public class VaultTests : StandInTests
	{
		public VaultTests(StandInFixture standIn) : base(standIn) { }

		[Fact]
		public void LoadRangeGivesTheCatalogueInPriceOrder()
		{
			var client = NewClient();

			var all = Wait<DatabaseObject[]>((ok, fail) => client.BigDB.LoadRange("PayVaultItems", "ByPrice", null, null, null, 1000, ok, fail));
			var prices = all.Select(o => o.GetInt("PriceCoins", -1)).ToList();
			Assert.Equal(standIn.Server.Catalogue.Count, all.Length);
			// GetInt falls back to -1 for a missing PriceCoins; the list must already be in
			// non-decreasing price order.
			Assert.Equal(prices.OrderBy(p => p), prices);
			Assert.Contains(all, o => o.Key == "weapon_volcano" && o.GetDateTime("Added", DateTime.MinValue).Year == 2016);

			var someSongs = Wait<DatabaseObject[]>((ok, fail) => client.BigDB.LoadRange("PayVaultItems", "ByPrice", null, 110, 130, 1000, ok, fail));
			Assert.Equal(new[] { "song_epic", "song_funk", "song_funmaker" }, someSongs.Select(o => o.Key));
		}

		[Fact]
		public void BuyTakesCoinsOnlyWhenThereAreEnough()
		{
			var client = NewClient();
			Wait((ok, fail) => client.PayVault.Refresh(ok, fail));
			Assert.Equal(0, client.PayVault.Coins);

			var refused = Fails<PlayerIOError>(() => Wait((ok, fail) => client.PayVault.Buy(true, new[] { new BuyItemInfo("song_8bit") }, ok, fail)));
			Assert.Equal(ErrorCode.NotEnoughCoins, refused.ErrorCode);

			// 150 coins minus the item's price leaves the 50 asserted below, so song_8bit costs
			// 100 here.
			standIn.Server.Credit(client.ConnectUserId, 150);
			Wait((ok, fail) => client.PayVault.Buy(true, new[] { new BuyItemInfo("song_8bit") }, ok, fail));
			// Coins and Has are read after a fresh Refresh rather than straight after the Buy.
			Wait((ok, fail) => client.PayVault.Refresh(ok, fail));
			Assert.True(client.PayVault.Has("song_8bit"));
			Assert.Equal(50, client.PayVault.Coins);
		}

		[Fact]
		public void WriteErrorIsStoredByTheBackend()
		{
			var text = "error " + Guid.NewGuid();

			NewClient().ErrorLog.WriteError(text);

			// WriteError takes no callback, so the test polls the backend's log, under the same
			// server lock the other tests use for server state.
			Assert.True(SpinWait.SpinUntil(() => { lock (standIn.Server) return standIn.Server.ErrorLog.Contains(text); }, TimeSpan.FromSeconds(10)));
		}
	}
}
