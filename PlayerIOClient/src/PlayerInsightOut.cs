/*
 * Holds the last PlayerInsight state item received from the channel and answers online-count and
 * segment queries from it. Refresh and SetSegments replace that state with the server's reply
 * before calling back. The Track methods forward to the channel and leave the state unchanged.
 * PlayersOnline reads the stored state directly, so the state given to the constructor must not be
 * null.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class PlayerInsightOut : PlayerInsight
    {
        internal Channel Channel;
        private Channel.Output.StateItem state;

        /// <summary>
        /// Copies the segment array into a new list and keeps null as null rather than turning it
        /// into an empty list.
        /// </summary>
        internal static System.Collections.Generic.List<string> GetSegments(string[] playerInsightSegments)
                                            {
            if (playerInsightSegments != null)
                return new System.Collections.Generic.List<string>(playerInsightSegments);
            else
                return null;
        }

        public PlayerInsightOut(Channel channel, Channel.Output.StateItem state)
        {
            Channel = channel;
            this.state = state;
        }

        public override int PlayersOnline
        {
            get {
                // A stored value of -1 becomes an AccessDenied error instead of being returned.
                if (state.playersonline == -1)
                    throw new PlayerIOError(ErrorCode.AccessDenied, "The current connection does not have the rights required to read the playersonline variable.");
                return state.playersonline;
            }
        }

        /// <summary>
        /// Returns the segment of the first entry whose group matches exactly, as a case-sensitive
        /// string comparison. Returns null when there are no segments or no group matches.
        /// </summary>
        public override string GetSegment(string segmentGroup)
        {
            if (state.playerinsightsegments != null)
            {
                foreach (Channel.Output.SegmentItem segment in state.playerinsightsegments)
                {
                    if (segment.segmentgroup == segmentGroup)
                        return segment.segment;
                }
            }
            return null;
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightRefresh(item => {
                state = item;
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        public override void SetSegments(string[] playerInsightSegments, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A null segment array is passed on as null.
            Channel.PlayerInsightSetSegments(GetSegments(playerInsightSegments), (item) => {
                state = item;
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        public override void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightTrackInvitedBy(invitingUserId, invitationChannel, successCallback, errorCallback);
        }

        public override void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Wraps the single event in a one-item list, with value sent as its count.
            Channel.PlayerInsightTrackEvents(new List<Channel.Output.EventItem> { new Channel.Output.EventItem { eventname = eventType, count = value }}, successCallback, errorCallback);
        }

        public override void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightTrackExternalPayment(currency, amount, successCallback, errorCallback);
        }
    }
}
