/*
 * Caches the current user's OneScore result from the channel and exposes its score, percentile and
 * top rank. Refresh, Set and Add each replace the cached value with the server's answer before
 * calling back. The three getters throw OneScoreNotLoaded until one of those calls has succeeded.
 * Load fetches values for other users and leaves the cache alone.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class OneScoreOut : OneScore
    {
        internal Channel Channel;
        /// <summary>
        /// Null until the first successful Refresh, Set or Add.
        /// </summary>
        private OneScoreValueOut value;

        public OneScoreOut(Channel channel)
        {
            Channel = channel;
        }

        public override int Score
        {
            get
            {
                if (value == null)
                    throw new PlayerIOError(ErrorCode.OneScoreNotLoaded,
                                            "Cannot access Score before Refresh() has been called.");
                return value.Score;
            }
        }

        public override float Percentile
        {
            get
            {
                if (value == null)
                    throw new PlayerIOError(ErrorCode.OneScoreNotLoaded,
                                            "Cannot access Percentile before Refresh() has been called.");
                return value.Percentile;
            }
        }

        public override int TopRank
        {
            get
            {
                if (value == null)
                    throw new PlayerIOError(ErrorCode.OneScoreNotLoaded,
                                            "Cannot access TopRank before Refresh() has been called.");
                return value.TopRank;
            }
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.OneScoreRefresh(item => {
                value = new OneScoreValueOut(item);
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        public override void Set(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.OneScoreSet(score, item =>
            {
                var result = new OneScoreValueOut(item);
                // The cache and the caller receive the same object, so the getters reflect exactly
                // what was passed to the callback.
                value = result;

                if (successCallback != null)
                    successCallback(result);
            }, errorCallback);
        }

        public override void Add(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.OneScoreAdd(score, item =>
            {
                var result = new OneScoreValueOut(item);
                value = result;

                if (successCallback != null)
                    successCallback(result);
            }, errorCallback);
        }

        public override void Load(string[] userIds, Callback<OneScoreValue[]> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A null userIds array makes the List constructor throw before any request is made.
            Channel.OneScoreLoad(new List<string>(userIds),items =>
            {
                if (successCallback != null)
                {
                    successCallback(loadOneScoreArray(userIds, items));
                }
            }, errorCallback);
        }

        /// <summary>
        /// Aligns items to ids by walking both in order. An item is consumed only when its userId
        /// equals the current id; otherwise that slot stays null. Ids [a,b,c] with items [a,c] give
        /// [a, null, c], while items [c,a] give [null, null, c].
        /// </summary>
        private OneScoreValue[] loadOneScoreArray(string[] userIds, List<Channel.Output.ScoreItem> items )
                                            {
            OneScoreValue[] value = new OneScoreValue[userIds.Length];
            int valueIndex = 0;
            for (int i = 0; i < userIds.Length; i++) {
                if (items != null && valueIndex < items.Count && userIds[i] == items[valueIndex].userId) {
                    value[i] = new OneScoreValueOut(items[valueIndex++]);
                }

            }
            return value;
        }
    }
}
