/*
 * Opens Yahoo purchase dialogs. Each call first asks the channel's PayVault for payment info under
 * the "yahoo" provider, then shows a "buy" dialog through DialogVaultOut. The dialog's result
 * dictionary is routed to the success or error callback. Coin purchases add the amount to the
 * purchase arguments, and item purchases send converted item descriptions instead.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class YahooPaymentsOut : YahooPayments
    {
        internal Channel Channel;
        private DialogVaultOut yahoo;

        public YahooPaymentsOut(Channel channel, DialogVaultOut yahoo)
        {
            Channel = channel;
            this.yahoo = yahoo;
        }

        public override void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A null dictionary is replaced so the coin amount can be stored. A caller's
            // dictionary is changed in place, overwriting any existing coinamount entry.
            if (purchaseArguments == null)
                purchaseArguments = new Dictionary<string, string>();

            purchaseArguments["coinamount"] = coinamount.ToString();

            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, null, info =>
            {
                DialogVaultOut.ShowDialog("buy", info, Channel, result =>
                {
                    // A result with an "error" key becomes a GeneralError carrying that text. If
                    // no errorCallback is given, the result goes to successCallback instead.
                    if (result.ContainsKey("error") && errorCallback != null)
                        errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
                    else if (successCallback != null)
                        successCallback(result);
                });
            }, errorCallback);
        }

        public override void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
        {            
            // Unlike the coin dialog, purchaseArguments is passed through as given, including
            // null.
            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, convert(items), info =>
            {
                DialogVaultOut.ShowDialog("buy", info, Channel, result =>
                {
                    if (result.ContainsKey("error") && errorCallback != null)
                        errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
                    else if (successCallback != null)
                        successCallback(result);
                });
            }, errorCallback);
        }

        private List<Channel.Output.ItemDescription> convert(BuyItemInfo[] items)
        {
            // Each item becomes an ItemDescription keyed by ItemKey, with its properties read by
            // ObjectPropertyReader.GetProperties.
            return CollectionConverter.ConvertAll<BuyItemInfo, Channel.Output.ItemDescription>(items,
                i => new Channel.Output.ItemDescription {
                    itemkey = i.ItemKey,
                    ItemProperties = ObjectPropertyReader.GetProperties(i),
                });
        }
    }
}
