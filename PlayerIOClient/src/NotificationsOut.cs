/*
 * Keeps a local copy of the user's notification endpoints in step with the server through a
 * Channel. Refresh, RegisterEndpoint, ToggleEndpoints and DeleteEndpoints each send the last known
 * version string. On success, each passes the returned version and endpoint list to refreshed,
 * which rebuilds the cached array only when the version differs. MyEndpoints throws until a
 * response has filled that cache, and RegisterEndpoint compares against the cache to skip a
 * request when nothing would change. Send, ToggleEndpoints and DeleteEndpoints never contact the
 * channel when their converted list is empty; they still call the success callback.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class NotificationsOut : Notifications
    {
        private readonly Channel channel;
        /// <summary>
        /// Version of the endpoint list last applied. It is null until a response arrives, so the
        /// first response carrying a non-null version always fills the cache.
        /// </summary>
        private string version;
        private EndPointOut[] myEndpoints;

        public NotificationsOut(Channel channel)
        {
            this.channel = channel;
        }

        public override NotificationEndpoint[] MyEndpoints
        {
            get
            {
                // Null means no Refresh, RegisterEndpoint, ToggleEndpoints or DeleteEndpoints
                // response has yet arrived with a new version.
                if (myEndpoints == null) {
                    throw new PlayerIOError(ErrorCode.NotificationsNotLoaded,
                        "Cannot access notification endpoints before refresh is called. Please call client.Notifications.Refresh() first");
                }
                return myEndpoints;
            }
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Sends the cached version, which is null on the first call. The success callback runs
            // only after refreshed has updated the cache, so MyEndpoints can be read inside it.
            channel.NotificationsRefresh(version, output => {
                refreshed(output.version, output.endpoints);
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        private void refreshed(string version, List<Channel.Output.Endpoint> endpoints)
        {
            // If our version is different, it means that the endpoints changed
            if (this.version != version) {
                // The version is stored and the array replaced together, so a repeated version
                // keeps the previous EndPointOut instances. A null endpoint list becomes an empty
                // array, so MyEndpoints stops throwing.
                this.version = version;

                // Create the endpoints
                myEndpoints = (endpoints ?? new List<Channel.Output.Endpoint>()).ConvertAll(ep => new EndPointOut(ep)).ToArray();
            }
        }

        public override void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Before any load, get returns null, which forces a register request.
            var endpoint = get(endpointType, identifier);
            // A request is sent only when the endpoint is unknown, its enabled flag differs or its
            // configuration differs. For example, re-registering a cached, enabled endpoint with
            // the same {a:1} reports success without a network call.
            if (endpoint == null || endpoint.Enabled != enabled || !areEqual(endpoint.Configuration, configuration)) {

                channel.NotificationsRegisterEndpoints(version, new List<Channel.Output.Endpoint> {
                    new Channel.Output.Endpoint {
                        type = endpointType,
                        identifier = identifier,
                        configuration = Conversion.Convert(configuration),
                        enabled = enabled
                    }
                }, output => {
                    refreshed(output.version, output.endpoints);
                    if (successCallback != null)
                        successCallback();
                }, errorCallback);
            }
            else
                if (successCallback != null)
                    successCallback();
        }

        public override void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A null or empty array converts to an empty list, so success is reported without a
            // request; Send never updates the endpoint cache.
            var convertedNotifications = convert(notifications);
            if (convertedNotifications.Count > 0)
                channel.NotificationsSend(convertedNotifications, successCallback, errorCallback);
            else if (successCallback != null)
                successCallback();
        }

        /// <summary>
        /// Maps each Notification to the channel form, with Data converted by
        /// Conversion.GetObjectProperties; a null array gives an empty list.
        /// </summary>
        private List<Channel.Output.Notification> convert(Notification[] notifications)
        {
            var endpoints = new List<Channel.Output.Notification>();
            if (notifications != null) {
                foreach (var notification in notifications) {
                    endpoints.Add(new Channel.Output.Notification {
                        userid = notification.RecipientUserId,
                        type = notification.EndpointType,
                        data = Conversion.GetObjectProperties(notification.Data)
                    });
                }
            }
            return endpoints;
        }

        public override void ToggleEndpoints(NotificationEndpoint[] endpoints, bool enable, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Only type and identifier reach the server. An empty or null array skips the request
            // but still reports success.
            var convertedEndpoints = convert(endpoints);
            if (convertedEndpoints.Count > 0)
                channel.NotificationsToggleEndpoints(version, convertedEndpoints, enable, output => {
                    refreshed(output.version, output.endpoints);
                    if (successCallback != null)
                        successCallback();
                }, errorCallback);
            else if (successCallback != null)
                successCallback();
        }

        public override void DeleteEndpoints(NotificationEndpoint[] endpoints, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Same flow as ToggleEndpoints: the reply's version and endpoints replace the cache
            // before the success callback runs.
            var convertedEndpoints = convert(endpoints);
            if (convertedEndpoints.Count > 0)
                channel.NotificationsDeleteEndpoints(version, convertedEndpoints, output => {
                    refreshed(output.version, output.endpoints);
                    if (successCallback != null)
                        successCallback();
                }, errorCallback);
            else if (successCallback != null)
                successCallback();
        }

        private NotificationEndpoint get(string endpointType, string identifier)
        {
            // Matches on both type and identifier and returns the first match. It returns null
            // when nothing is loaded or nothing matches.
            return myEndpoints != null ? System.Array.Find(myEndpoints, e => e.Type == endpointType && e.Identifier == identifier) : null;
        }

        /// <summary>
        /// Keeps only type and identifier; configuration and enabled state are not sent.
        /// </summary>
        private List<Channel.Output.LocalEndpoint> convert(NotificationEndpoint[] endpoints)
        {
            var channelEndpoints = new List<Channel.Output.LocalEndpoint>();
            if (endpoints != null) {
                foreach (var endpoint in endpoints) {
                    channelEndpoints.Add(new Channel.Output.LocalEndpoint {
                        type = endpoint.Type,
                        identifier = endpoint.Identifier
                    });
                }
            }
            return channelEndpoints;
        }

        /// <summary>
        /// Null counts as an empty dictionary, so null and {} are equal. Otherwise the counts must
        /// match and each key of a must map to the same string in b: {x:1} vs {x:2} is false, and
        /// {x:1} vs {y:1} is false.
        /// </summary>
        private bool areEqual(Dictionary<string, string> a, Dictionary<string, string> b)
        {
            if (a == null)
                a = new Dictionary<string, string>();
            if (b == null)
                b = new Dictionary<string, string>();
            if (a.Count == b.Count) {
                foreach (var kvp in a) {
                    string value;
                    if (!b.TryGetValue(kvp.Key, out value) || kvp.Value != value)
                        return false;
                }
                return true;
            }
            return false;
        }
    }
}
