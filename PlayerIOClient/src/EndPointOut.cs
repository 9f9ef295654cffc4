/*
 * Wraps one endpoint record received over the channel as a read-only NotificationEndpoint. It
 * copies the type, identifier and enabled flag, and passes the configuration through
 * Conversion.Convert once, at construction. The getters only return these stored values.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class EndPointOut : NotificationEndpoint
    {
        private readonly string type;
        private readonly string identifier;
        private readonly Dictionary<string, string> configuration;
        private readonly bool enabled;

        public override string Type {
            get { return type; }
        }

        public override string Identifier {
            get { return identifier; }
        }

        public override Dictionary<string, string> Configuration {
            get { return configuration; }
        }

        public override bool Enabled {
            get { return enabled; }
        }

        public EndPointOut(Channel.Output.Endpoint endpoint)
        {
            type = endpoint.type;
            identifier = endpoint.identifier;
            configuration = Conversion.Convert(endpoint.configuration);
            enabled = endpoint.enabled;
        }
    }
}
