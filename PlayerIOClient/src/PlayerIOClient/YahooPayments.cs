using System.Collections.Generic;

namespace PlayerIOClient
{
	/** Access Yahoo! payment/spendcoin methods
		
		<p>Use this class for showing payment dialogs for buying coins on Yahoo Games. All buying is presented
		through the official Yahoo Games dialogs.</p>

	 */
	public abstract class YahooPayments {
		/** Show user a buy coins dialog
			
			<p>Shows a dialog for buying the specified amount of coins.</p>

			<p>Error codes:<br/><ul><li>InvalidAmount (300) - Invalid coin amount specified</li></ul>Please find the complete list of error codes and their description {@link ErrorCode}.</p>

			@param coinamount Buy coins crate
			@param purchaseArguments Arguments to be supplied to a GameFS endpoint for the payment
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void ShowBuyCoinsDialog(int coinamount, Dictionary<string,string> purchaseArguments, Callback<Dictionary<string,string>> successCallback) {
			// This overload passes null for the error callback, so an InvalidAmount failure is not
			// reported in this form.
			ShowBuyCoinsDialog(coinamount, purchaseArguments, successCallback, null);
		}
		
		/// <summary>
		/// The success callback gets a string dictionary as the dialog result. purchaseArguments is
		/// passed on to the GameFS endpoint for the payment.
		/// </summary>
		public abstract void ShowBuyCoinsDialog(int coinamount, Dictionary<string,string> purchaseArguments, Callback<Dictionary<string,string>> successCallback, Callback<PlayerIOError> errorCallback);
		/** Show user a buy items dialog
			
			<p>Shows a dialog for buying the specified buy item info. The dialog is a Yahoo dialog supporting payment for multiple items at one time. If you support micro transactions with non-whole number coin amounts you can convert your virtuel currency price point into Yahoo item prices with the pointToPrice method on the YahooPayment service to get the correct prices.</p>

			<p>Error codes:<br/><ul><li>InvalidAmount (300) - Invalid coin amount specified</li></ul>Please find the complete list of error codes and their description {@link ErrorCode}.</p>

			@param items An array of buy item informations
			@param purchaseArguments Arguments to be supplied to a GameFS endpoint for the payment
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string,string> purchaseArguments, Callback<Dictionary<string,string>> successCallback) {
			// This overload passes null for the error callback, so failures have no listener.
			ShowBuyItemsDialog(items, purchaseArguments, successCallback, null);
		}
		
		/// <summary>
		/// All entries in items are paid for in one Yahoo dialog. Fractional coin prices need
		/// converting to Yahoo item prices first.
		/// </summary>
		public abstract void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string,string> purchaseArguments, Callback<Dictionary<string,string>> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
