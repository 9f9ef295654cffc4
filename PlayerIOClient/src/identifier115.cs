/*
 * Wraps numbered remote calls and defines the message types they exchange. Each public service
 * method builds a request object and passes it to Call with a fixed numeric id. The synchronous
 * overload returns the response, or one field of it. The callback overload hands Call a member of
 * a new helper object that holds onSuccess, typed as a callback for the response message; a null
 * onSuccess is passed on as null. The nested message classes write their non-default fields as
 * numbered, wire-typed entries, read them back in a loop that skips unknown numbers, and report
 * their encoded size through a cache keyed by a token object. GetError builds the exception type
 * the caller names by deserializing the matching error message from a stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        /// <summary>
        /// [Experemental] gets the current with a secure authentication string that can be used by paymentserver
        /// </summary>
        /// <returns>secure login</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public void SimpleUserGetSecureLoginInfo(Callback<identifier115.identifier691> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier690, identifier115.identifier691, PlayerIOError>(424, new identifier115.identifier690(), ((object) onSuccess ==null ? null : (Callback<identifier115.identifier691>)new identifier115.identifier880(){onSuccess = onSuccess}.xx), onError); }
        /// <summary>
        /// Joins a developement server cluster
        /// </summary>
        /// <param name="clusterAccessKey">Cluster Access Key</param>
        /// <param name="isDevelopmentServer">If this is a development server</param>
        /// <param name="ports">Port</param>
        /// <param name="machineName">Name of Cluster Machine</param>
        /// <param name="version">Server Instance Version Number</param>
        /// <param name="machineId">Machine Id</param>
        /// <param name="os">Operating System</param>
        /// <param name="cpu">CPU Brand/Model</param>
        /// <param name="cpuCores">CPU Cores Count</param>
        /// <param name="cpuLogicalCores">CPU Logical Cores</param>
        /// <param name="cpuAddressWidth">CPU Processor Width</param>
        /// <param name="cpuMaxClockSpeed">CPU Max Clock Speed</param>
        /// <param name="ramMegabytes">Total RAM</param>
        /// <param name="ramSpeed">RAM Speed</param>
        /// <returns>Returns new Cluster Access Key and Game Code Ids</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public identifier115.identifier710 JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed) { identifier115.identifier710 result = this.Call<identifier115.identifier695, identifier115.identifier710, PlayerIOError>(504, new identifier115.identifier695 {identifier696 = clusterAccessKey, identifier697 = isDevelopmentServer, identifier698 = ports, identifier699 = machineName, identifier700 = version, identifier701 = machineId, identifier702 = os, identifier703 = cpu, identifier704 = cpuCores, identifier705 = cpuLogicalCores, identifier706 = cpuAddressWidth, identifier707 = cpuMaxClockSpeed, identifier708 = ramMegabytes, identifier709 = ramSpeed}); return result; }
        /// <summary>
        /// Joins a developement server cluster
        /// </summary>
        /// <param name="clusterAccessKey">Cluster Access Key</param>
        /// <param name="isDevelopmentServer">If this is a development server</param>
        /// <param name="ports">Port</param>
        /// <param name="machineName">Name of Cluster Machine</param>
        /// <param name="version">Server Instance Version Number</param>
        /// <param name="machineId">Machine Id</param>
        /// <param name="os">Operating System</param>
        /// <param name="cpu">CPU Brand/Model</param>
        /// <param name="cpuCores">CPU Cores Count</param>
        /// <param name="cpuLogicalCores">CPU Logical Cores</param>
        /// <param name="cpuAddressWidth">CPU Processor Width</param>
        /// <param name="cpuMaxClockSpeed">CPU Max Clock Speed</param>
        /// <param name="ramMegabytes">Total RAM</param>
        /// <param name="ramSpeed">RAM Speed</param>
        /// <returns>Returns new Cluster Access Key and Game Code Ids</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public void JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed, Callback<identifier115.identifier710> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier695, identifier115.identifier710, PlayerIOError>(504, new identifier115.identifier695 {identifier696 = clusterAccessKey, identifier697 = isDevelopmentServer, identifier698 = ports, identifier699 = machineName, identifier700 = version, identifier701 = machineId, identifier702 = os, identifier703 = cpu, identifier704 = cpuCores, identifier705 = cpuLogicalCores, identifier706 = cpuAddressWidth, identifier707 = cpuMaxClockSpeed, identifier708 = ramMegabytes, identifier709 = ramSpeed}, ((object) onSuccess ==null ? null : (Callback<identifier115.identifier710>)new identifier115.identifier881(){onSuccess = onSuccess}.xy), onError); }
        /// <summary>
        /// Sends server heartbeat ping to the cluster service
        /// </summary>
        /// <param name="serverId">Server Id</param>
        /// <param name="appDomains">App Domains</param>
        /// <param name="serverTypes">Current count of running server types (max)</param>
        /// <param name="machineCPU">Machine CPU (%)</param>
        /// <param name="processCPU">Process CPU (%)</param>
        /// <param name="memoryUsage">Memory Usage (%)</param>
        /// <param name="avaliableMemory">Avaliable Memory (MB)</param>
        /// <param name="freeMemory">Free Memory (MB)</param>
        /// <param name="runningRooms">Running Rooms</param>
        /// <param name="usedResources">Used Resources</param>
        /// <param name="aPIRequests">Number of API Requests (since last report)</param>
        /// <param name="aPIRequestsError">Number of API Requests Error (since last report)</param>
        /// <param name="aPIRequestsFailed">Number of API Requests Failed (since last report)</param>
        /// <param name="aPIRequestsExecuting">Number of API Requests Executing (since last report)</param>
        /// <param name="aPIRequestsQueued">Number of API Requests Queued (since last report)</param>
        /// <param name="aPIRequestsTime">API Requests Time (average)</param>
        /// <param name="serverUnixTimeUtc">Server Unix UTC Time</param>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public identifier115.identifier770 ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<identifier115.identifier747> runningRooms, List<identifier115.identifier753> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc) { identifier115.identifier770 result = this.Call<identifier115.identifier729, identifier115.identifier770, PlayerIOError>(510, new identifier115.identifier729 {identifier730 = serverId, identifier731 = appDomains, identifier732 = serverTypes, identifier733 = machineCPU, identifier734 = processCPU, identifier735 = memoryUsage, identifier736 = avaliableMemory, identifier737 = freeMemory, identifier738 = runningRooms, identifier739 = usedResources, identifier740 = aPIRequests, identifier741 = aPIRequestsError, identifier742 = aPIRequestsFailed, identifier743 = aPIRequestsExecuting, identifier744 = aPIRequestsQueued, identifier745 = aPIRequestsTime, identifier746 = serverUnixTimeUtc}); return result; }
        /// <summary>
        /// Sends server heartbeat ping to the cluster service
        /// </summary>
        /// <param name="serverId">Server Id</param>
        /// <param name="appDomains">App Domains</param>
        /// <param name="serverTypes">Current count of running server types (max)</param>
        /// <param name="machineCPU">Machine CPU (%)</param>
        /// <param name="processCPU">Process CPU (%)</param>
        /// <param name="memoryUsage">Memory Usage (%)</param>
        /// <param name="avaliableMemory">Avaliable Memory (MB)</param>
        /// <param name="freeMemory">Free Memory (MB)</param>
        /// <param name="runningRooms">Running Rooms</param>
        /// <param name="usedResources">Used Resources</param>
        /// <param name="aPIRequests">Number of API Requests (since last report)</param>
        /// <param name="aPIRequestsError">Number of API Requests Error (since last report)</param>
        /// <param name="aPIRequestsFailed">Number of API Requests Failed (since last report)</param>
        /// <param name="aPIRequestsExecuting">Number of API Requests Executing (since last report)</param>
        /// <param name="aPIRequestsQueued">Number of API Requests Queued (since last report)</param>
        /// <param name="aPIRequestsTime">API Requests Time (average)</param>
        /// <param name="serverUnixTimeUtc">Server Unix UTC Time</param>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public void ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<identifier115.identifier747> runningRooms, List<identifier115.identifier753> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc, Callback<identifier115.identifier770> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier729, identifier115.identifier770, PlayerIOError>(510, new identifier115.identifier729 {identifier730 = serverId, identifier731 = appDomains, identifier732 = serverTypes, identifier733 = machineCPU, identifier734 = processCPU, identifier735 = memoryUsage, identifier736 = avaliableMemory, identifier737 = freeMemory, identifier738 = runningRooms, identifier739 = usedResources, identifier740 = aPIRequests, identifier741 = aPIRequestsError, identifier742 = aPIRequestsFailed, identifier743 = aPIRequestsExecuting, identifier744 = aPIRequestsQueued, identifier745 = aPIRequestsTime, identifier746 = serverUnixTimeUtc}, ((object) onSuccess ==null ? null : (Callback<identifier115.identifier770>)new identifier115.identifier882(){onSuccess = onSuccess}.xz), onError); }
        /// <summary>
        /// Gets game assembly file name for the server 
        /// </summary>
        /// <param name="clusterAccessKey">Cluster Access Key</param>
        /// <param name="gameCodeId">Game Code Id</param>
        /// <param name="machineId">Machine Id</param>
        /// <returns>List of game assembly url paths</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public List<string> GetGameAssemblyUrl(string clusterAccessKey, string gameCodeId, string machineId) { identifier115.identifier778 result = this.Call<identifier115.identifier774, identifier115.identifier778, PlayerIOError>(513, new identifier115.identifier774 {identifier775 = clusterAccessKey, identifier776 = gameCodeId, identifier777 = machineId}); return result.identifier779; }
        /// <summary>
        /// Gets game assembly file name for the server 
        /// </summary>
        /// <param name="clusterAccessKey">Cluster Access Key</param>
        /// <param name="gameCodeId">Game Code Id</param>
        /// <param name="machineId">Machine Id</param>
        /// <returns>List of game assembly url paths</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public void GetGameAssemblyUrl(string clusterAccessKey, string gameCodeId, string machineId, Callback<System.Collections.Generic.List<string>> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier774, identifier115.identifier778, PlayerIOError>(513, new identifier115.identifier774 {identifier775 = clusterAccessKey, identifier776 = gameCodeId, identifier777 = machineId}, ((object) onSuccess ==null ? null : (Callback<identifier115.identifier778>)new identifier115.identifier883(){onSuccess = onSuccess}.ya), onError); }
        /// <summary>
        /// Logins into DevServer using the onboard login
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <returns>The gamecode id, the cluster key and the server address path if successfull.</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public identifier115.identifier784 DevServerLogin(string username, string password) { identifier115.identifier784 result = this.Call<identifier115.identifier781, identifier115.identifier784, PlayerIOError>(524, new identifier115.identifier781 {identifier782 = username, identifier783 = password}); return result; }
        /// <summary>
        /// Logins into DevServer using the onboard login
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <returns>The gamecode id, the cluster key and the server address path if successfull.</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public void DevServerLogin(string username, string password, Callback<identifier115.identifier784> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier781, identifier115.identifier784, PlayerIOError>(524, new identifier115.identifier781 {identifier782 = username, identifier783 = password}, ((object) onSuccess ==null ? null : (Callback<identifier115.identifier784>)new identifier115.identifier884(){onSuccess = onSuccess}.yb), onError); }
        /// <summary>
        /// Provides a test api to test server procedure calls
        /// </summary>
        /// <returns>Test string</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public string WebserviceOnlineTest() { identifier115.identifier789 result = this.Call<identifier115.identifier788, identifier115.identifier789, PlayerIOError>(533, new identifier115.identifier788()); return result.identifier790; }
        /// <summary>
        /// Provides a test api to test server procedure calls
        /// </summary>
        /// <returns>Test string</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public void WebserviceOnlineTest(Callback<string> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier788, identifier115.identifier789, PlayerIOError>(533, new identifier115.identifier788(), ((object) onSuccess ==null ? null : (Callback<identifier115.identifier789>)new identifier115.identifier885(){onSuccess = onSuccess}.yc), onError); }
        /// <summary>
        /// Gets Cluster Service Server Info for current machine
        /// </summary>
        /// <returns>Server Info (List of Avaliable Ports)</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public List<int> GetServerInfo(string machineId) { identifier115.identifier794 result = this.Call<identifier115.identifier792, identifier115.identifier794, PlayerIOError>(540, new identifier115.identifier792 {identifier793 = machineId}); return result.identifier795; }
        /// <summary>
        /// Gets Cluster Service Server Info for current machine
        /// </summary>
        /// <returns>Server Info (List of Avaliable Ports)</returns>
        /// <exception cref="PlayerIOError">In case of unexpected errors</exception>
        public void GetServerInfo(string machineId, Callback<List<int>> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier792, identifier115.identifier794, PlayerIOError>(540, new identifier115.identifier792 {identifier793 = machineId}, ((object) onSuccess ==null ? null : (Callback<identifier115.identifier794>)new identifier115.identifier886(){onSuccess = onSuccess}.yd), onError); }
        /// <summary>
        /// Refreshes Social Profile Data State for Current User
        /// </summary>
        /// <returns>User Server Data</returns>
        public identifier115.identifier798 SocialRefresh() { identifier115.identifier798 result = this.Call<identifier115.identifier797, identifier115.identifier798, PlayerIOError>(601, new identifier115.identifier797()); return result; }
        /// <summary>
        /// Refreshes Social Profile Data State for Current User
        /// </summary>
        /// <returns>User Server Data</returns>
        public void SocialRefresh(Callback<identifier115.identifier798> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier797, identifier115.identifier798, PlayerIOError>(601, new identifier115.identifier797(), ((object) onSuccess ==null ? null : (Callback<identifier115.identifier798>)new identifier115.identifier887(){onSuccess = onSuccess}.ye), onError); }
        /// <summary>
        /// Gets Social Profiles for Current User
        /// </summary>
        /// <returns>List of User Social Profiles</returns>
        public List<identifier115.identifier802> SocialLoadProfiles(List<string> userIds) { identifier115.identifier812 result = this.Call<identifier115.identifier810, identifier115.identifier812, PlayerIOError>(604, new identifier115.identifier810 {identifier811 = userIds}); return result.identifier813; }
        /// <summary>
        /// Gets Social Profiles for Current User
        /// </summary>
        /// <returns>List of User Social Profiles</returns>
        public void SocialLoadProfiles(List<string> userIds, Callback<List<identifier115.identifier802>> onSuccess, Callback<PlayerIOError> onError) { this.Call<identifier115.identifier810, identifier115.identifier812, PlayerIOError>(604, new identifier115.identifier810 {identifier811 = userIds}, ((object) onSuccess ==null ? null : (Callback<identifier115.identifier812>)new identifier115.identifier888(){onSuccess = onSuccess}.yf), onError); }
        /// <summary>
        /// Plain pass-through to dh with no validation or conversion. Because it is internal
        /// virtual, a derived type may replace both the getter and the setter.
        /// </summary>
        internal virtual string identifier117 { get { return dh; } set { dh = value; } }
        /// <summary>
        /// The error layout to read is chosen from the requested type E alone, so the caller must
        /// ask for the type whose message the stream actually holds. For any E other than the two
        /// recognised error types, the stream is not read at all.
        /// </summary>
        public static E GetError<E>(Stream errorStream) where E : System.Exception {
            // This is an exact type comparison, so a subclass of PlayerIOError used as E does not
            // match here. It falls through to the registration check and then to the fallback.
            if (typeof(E) == typeof(PlayerIOError)) {
                // The stream is decoded as identifier140, whose field 1 holds the integer code and
                // field 2 the message text, as its Serialize writes them.
                var error = Internal.identifier1081.Deserialize<identifier140>(errorStream);
                // The integer is cast to ErrorCode without any range check, so a code with no
                // named ErrorCode member still produces an error carrying that raw value. The text
                // becomes the second constructor argument.
                return (new PlayerIOError((ErrorCode)error.identifier141, error.identifier142)) as E;
            } else if (typeof(E) == typeof(PlayerIORegistrationError)) {
                // Registration errors use their own layout, identifier624, which carries a code
                // plus five further values.
                var error = Internal.identifier1081.Deserialize<identifier624>(errorStream);
                // The values are forwarded positionally: identifier625 becomes the code, then
                // identifier626 to identifier630 fill the remaining constructor parameters in that
                // order. Reordering either side changes which value lands in which parameter.
                return (new PlayerIORegistrationError((ErrorCode)error.identifier625, error.identifier626, error.identifier627, error.identifier628, error.identifier629, error.identifier630)) as E;
            } else {
                // Fallback for any other E: no stream data is consumed, and the result is a plain
                // Exception whose message names the requested type, converted to E with as.
                return new Exception("Unexpected error type: "+typeof(E)) as E;
            }
        }
        /// <summary>
        /// Message with eight numbered fields: six single strings (1 to 5 and 7), a repeated string
        /// (6) and a repeated nested identifier127 pair (8). Serialize, Deserialize and
        /// CalculateSize must agree on each field's number and wire type.
        /// </summary>
        public class identifier118 : identifier1054 {
            private string _gameId;
            private string _connectionId;
            private string _userId;
            private string _auth;
            private string _partnerId;
            /// <summary>
            /// Repeated field 6. Null and empty lists both encode to nothing, so after a round trip
            /// into a new object an empty list comes back as null.
            /// </summary>
            private List<string> _playerInsightSegments;
            private string _clientApi;
            /// <summary>
            /// Repeated field 8 of key/value messages. Null entries in the list are dropped when
            /// writing and when sizing.
            /// </summary>
            private List<identifier115.identifier127> _clientInfo;
            public string identifier119 { get { return _gameId; } set { _gameId = value; } }
            public string identifier120 { get { return _connectionId; } set { _connectionId = value; } }
            public string identifier121 { get { return _userId; } set { _userId = value; } }
            public string identifier122 { get { return _auth; } set { _auth = value; } }
            public string identifier123 { get { return _partnerId; } set { _partnerId = value; } }
            public List<string> identifier124 { get { return _playerInsightSegments; } set { _playerInsightSegments = value; } }
            public string identifier125 { get { return _clientApi; } set { _clientApi = value; } }
            public List<identifier115.identifier127> identifier126 { get { return _clientInfo; } set { _clientInfo = value; } }
            /// <summary>
            /// Token of the last size computation. It is compared by reference, so the cached size
            /// is reused only when the very same object is passed again.
            /// </summary>
            private object cachedSizeId = null;
            /// <summary>
            /// Size stored alongside cachedSizeId. Because cachedSizeId starts null, a call with a
            /// null token on a fresh instance returns this initial 0 without summing anything.
            /// </summary>
            private int cachedSize = 0;
            /// <summary>
            /// Writes fields in ascending number order, each as a tag followed by its value, and
            /// skips null strings and null list entries. sizeCacheId is forwarded to every nested
            /// WriteMessage, so nested messages see the same token as their parent.
            /// </summary>
            public void Serialize(identifier1080 writer,object sizeCacheId) {
                // A null string is left out entirely, while an empty string is still written. A
                // reader therefore cannot tell null from absent, but it can tell empty from
                // absent.
                if (identifier119 != null && identifier119 != null)
                {
                    // Strings are tagged length-delimited, which is the wire type Deserialize
                    // checks for before ReadString.
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier119);
                }
                if (identifier120 != null && identifier120 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier120);
                }
                if (identifier121 != null && identifier121 != null)
                {
                    writer.WriteTag(3, identifier1058.LengthDelimited);
                    writer.WriteString(identifier121);
                }
                if (identifier122 != null && identifier122 != null)
                {
                    writer.WriteTag(4, identifier1058.LengthDelimited);
                    writer.WriteString(identifier122);
                }
                if (identifier123 != null && identifier123 != null)
                {
                    writer.WriteTag(5, identifier1058.LengthDelimited);
                    writer.WriteString(identifier123);
                }
                // Each non-null list entry gets its own tag-6 entry. For example, a list of "a",
                // null and "b" writes two tag-6 entries and skips the null.
                if (identifier124 != null && identifier124.Count > 0) { foreach(string item in identifier124) { if (item != null && item != null) {
                    writer.WriteTag(6, identifier1058.LengthDelimited);
                    writer.WriteString(item);
                } } }
                if (identifier125 != null && identifier125 != null)
                {
                    writer.WriteTag(7, identifier1058.LengthDelimited);
                    writer.WriteString(identifier125);
                }
                // Each nested pair is written as a separate length-delimited tag-8 entry through
                // WriteMessage, with the same size token.
                if (identifier126 != null && identifier126.Count > 0) { foreach(identifier115.identifier127 item in identifier126) { if (item != null) {
                    writer.WriteTag(8, identifier1058.LengthDelimited);
                    writer.WriteMessage(item, sizeCacheId);
                } } }
            }
            /// <summary>
            /// Reads headers until ReadHeader reports no more. Fields may arrive in any order: a
            /// later single value overwrites an earlier one, and repeated values append to whatever
            /// list the object already holds.
            /// </summary>
            public void Deserialize(identifier1078 reader) {
                int fieldNumber; identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                        // Unknown field numbers are skipped according to their wire type, so data
                        // carrying extra fields still reads without error.
                        default: {
                          reader.Skip(fieldNumber, wireType);
                          break;
                        }
                        case 1: {
                          // A known field that arrives with an unexpected wire type is not
                          // skipped. identifier1074 is thrown with the field number and its name,
                          // which aborts the rest of the read.
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier119 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(1, "GameId");
                          }
                          break;
                        }
                        case 2: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier120 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(2, "ConnectionId");
                          }
                          break;
                        }
                        case 3: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier121 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(3, "UserId");
                          }
                          break;
                        }
                        case 4: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier122 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(4, "Auth");
                          }
                          break;
                        }
                        case 5: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier123 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(5, "PartnerId");
                          }
                          break;
                        }
                        case 6: {
                          if(wireType == identifier1058.LengthDelimited) {
                            // The list is created only on the first tag-6 entry. Without any such
                            // entry, identifier124 keeps its prior value, which is null on a new
                            // object.
                            if (identifier124 == null) { identifier124 = new List<string>(); }
                            identifier124.Add(reader.ReadString());
                          } else {
                            throw new identifier1073.identifier1074(6, "PlayerInsightSegments");
                          }
                          break;
                        }
                        case 7: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier125 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(7, "ClientAPI");
                          }
                          break;
                        }
                        case 8: {
                          if(wireType == identifier1058.LengthDelimited) {
                            if (identifier126 == null) { identifier126 = new List<identifier115.identifier127>(); }
                            // Each tag-8 entry is read into a fresh identifier127, so the list's
                            // entries never share state.
                            identifier126.Add(reader.ReadMessage<identifier115.identifier127>(new identifier115.identifier127()));
                          } else {
                            throw new identifier1073.identifier1074(8, "ClientInfo");
                          }
                          break;
                        }
                    }
                }
            }
            /// <summary>
            /// Sums tag size plus value size for exactly the fields Serialize writes, under the
            /// same null and empty conditions. If a field is added to or changed on one side, the
            /// other must match, or the computed size and the bytes actually written disagree.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {

              // Recomputes only when the token differs by reference from the stored one. For
              // example, a call with token A computes and stores the size; a second call with A
              // returns that size even if a field changed in between; a call with token B
              // recomputes.
              if(cachedSizeId != sizeCacheId) {
                int size = 0;
                // Each single string counts its tag plus its string size only when non-null, the
                // same test Serialize uses.
                if (identifier119 != null && identifier119 != null) { size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier119); }
                if (identifier120 != null && identifier120 != null) { size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier120); }
                if (identifier121 != null && identifier121 != null) { size += identifier1079.GetTagSize(3) + identifier1079.GetStringSize(identifier121); }
                if (identifier122 != null && identifier122 != null) { size += identifier1079.GetTagSize(4) + identifier1079.GetStringSize(identifier122); }
                if (identifier123 != null && identifier123 != null) { size += identifier1079.GetTagSize(5) + identifier1079.GetStringSize(identifier123); }
                // Repeated strings cost one tag per non-null item, so two entries count the tag-6
                // size twice.
                if (identifier124 != null && identifier124.Count > 0) { foreach(string item in identifier124) { if (item != null && item != null) { size += identifier1079.GetTagSize(6) + identifier1079.GetStringSize(item); } } }
                if (identifier125 != null && identifier125 != null) { size += identifier1079.GetTagSize(7) + identifier1079.GetStringSize(identifier125); }
                // Nested sizes are computed with the same token, so each identifier127 also caches
                // its own size for this pass.
                if (identifier126 != null && identifier126.Count > 0) { foreach(identifier115.identifier127 item in identifier126) { if (item != null) { size += identifier1079.GetTagSize(8) + identifier1079.GetMessageSize(item, sizeCacheId); } } }
                // Token and size are stored together, so the next call with this token returns at
                // once without summing.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
              }
              return cachedSize;
            }
        }
        /// <summary>
        /// Key/value pair with field 1 as the key and field 2 as the value, both optional strings.
        /// It serves as the list element in identifier118 field 8 and identifier137 field 2.
        /// </summary>
        public class identifier127 : identifier1054 {
            private string _key;
            private string _value;
            public string identifier128 { get { return _key; } set { _key = value; } }
            public string identifier129 { get { return _value; } set { _value = value; } }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            /// <summary>
            /// Only non-null parts are written, so a pair with both strings null produces zero
            /// bytes of its own. The parent still writes a tag-8 or tag-2 entry for it.
            /// </summary>
            public void Serialize(identifier1080 writer,object sizeCacheId) {
                if (identifier128 != null && identifier128 != null)
                {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier128);
                }
                if (identifier129 != null && identifier129 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier129);
                }
            }
            /// <summary>
            /// Same loop as the other messages: unknown numbers are skipped, a non-length-delimited
            /// field 1 or 2 throws, and a repeated key or value overwrites the earlier one.
            /// </summary>
            public void Deserialize(identifier1078 reader) {
                int fieldNumber; identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                        default: {
                          reader.Skip(fieldNumber, wireType);
                          break;
                        }
                        case 1: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier128 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(1, "Key");
                          }
                          break;
                        }
                        case 2: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier129 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(2, "Value");
                          }
                          break;
                        }
                    }
                }
            }
            /// <summary>
            /// Caches by token like the other messages. With both strings null the computed size is
            /// 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {

              if(cachedSizeId != sizeCacheId) {
                int size = 0;
                if (identifier128 != null && identifier128 != null) { size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier128); }
                if (identifier129 != null && identifier129 != null) { size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier129); }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
              }
              return cachedSize;
            }
        }
        /// <summary>
        /// Message of four optional strings (fields 1, 2, 4 and 5), one flag (field 3) and one
        /// nested identifier137 (field 6).
        /// </summary>
        public class identifier130 : identifier1054 {
            private string _token;
            private string _userId;
            /// <summary>
            /// The default false is never written, so false and absent read back the same.
            /// </summary>
            private bool _showBranding;
            private string _gameFsRedirectMap;
            private string _partnerId;
            /// <summary>
            /// Single nested message: on read, each occurrence replaces the previous one instead of
            /// merging into it.
            /// </summary>
            private identifier115.identifier137 _playerInsightState;
            public string identifier131 { get { return _token; } set { _token = value; } }
            public string identifier132 { get { return _userId; } set { _userId = value; } }
            public bool identifier133 { get { return _showBranding; } set { _showBranding = value; } }
            public string identifier134 { get { return _gameFsRedirectMap; } set { _gameFsRedirectMap = value; } }
            public string identifier135 { get { return _partnerId; } set { _partnerId = value; } }
            public identifier115.identifier137 identifier136 { get { return _playerInsightState; } set { _playerInsightState = value; } }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            /// <summary>
            /// Output follows field numbers 1 to 6. A field is written only when it is non-null or,
            /// for the flag, true.
            /// </summary>
            public void Serialize(identifier1080 writer,object sizeCacheId) {
                if (identifier131 != null && identifier131 != null)
                {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier131);
                }
                if (identifier132 != null && identifier132 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier132);
                }
                // The flag uses the Varint wire type and appears only when true. The reader
                // requires Varint for field 3 and throws otherwise.
                if (identifier133 != false)
                {
                    writer.WriteTag(3, identifier1058.Varint);
                    writer.WriteBool(identifier133);
                }
                if (identifier134 != null && identifier134 != null)
                {
                    writer.WriteTag(4, identifier1058.LengthDelimited);
                    writer.WriteString(identifier134);
                }
                if (identifier135 != null && identifier135 != null)
                {
                    writer.WriteTag(5, identifier1058.LengthDelimited);
                    writer.WriteString(identifier135);
                }
                // The nested message is written length-delimited when present, with the size token
                // forwarded.
                if (!(identifier136 ==null))
                {
                    writer.WriteTag(6, identifier1058.LengthDelimited);
                    writer.WriteMessage(identifier136, sizeCacheId);
                }
            }
            /// <summary>
            /// Reads fields in any order. Field 3 must be Varint and every other known field
            /// length-delimited; otherwise identifier1074 is thrown.
            /// </summary>
            public void Deserialize(identifier1078 reader) {
                int fieldNumber; identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                        default: {
                          reader.Skip(fieldNumber, wireType);
                          break;
                        }
                        case 1: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier131 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(1, "Token");
                          }
                          break;
                        }
                        case 2: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier132 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(2, "UserId");
                          }
                          break;
                        }
                        case 3: {
                          // ReadBool runs only after the Varint check, matching the wire type
                          // Serialize uses for the flag.
                          if(wireType == identifier1058.Varint) {
                            identifier133 = reader.ReadBool();
                          } else {
                            throw new identifier1073.identifier1074(3, "ShowBranding");
                          }
                          break;
                        }
                        case 4: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier134 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(4, "GameFSRedirectMap");
                          }
                          break;
                        }
                        case 5: {
                          if(wireType == identifier1058.LengthDelimited) {
                            identifier135 = reader.ReadString();
                          } else {
                            throw new identifier1073.identifier1074(5, "PartnerId");
                          }
                          break;
                        }
                        case 6: {
                          if(wireType == identifier1058.LengthDelimited) {
                            // A fresh identifier137 is read each time, so a second field-6 entry
                            // discards the first rather than combining with it.
                            identifier136 = reader.ReadMessage<identifier115.identifier137>(new identifier115.identifier137());
                          } else {
                            throw new identifier1073.identifier1074(6, "PlayerInsightState");
                          }
                          break;
                        }
                    }
                }
            }
            /// <summary>
            /// Sizes follow Serialize's conditions: the flag counts only when true, and the nested
            /// message only when set.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {

              if(cachedSizeId != sizeCacheId) {
                int size = 0;
                if (identifier131 != null && identifier131 != null) { size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier131); }
                if (identifier132 != null && identifier132 != null) { size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier132); }
                // GetBoolSize is added only for true, mirroring the write that skips false.
                if (identifier133 != false) { size += identifier1079.GetTagSize(3) + identifier1079.GetBoolSize(identifier133); }
                if (identifier134 != null && identifier134 != null) { size += identifier1079.GetTagSize(4) + identifier1079.GetStringSize(identifier134); }
                if (identifier135 != null && identifier135 != null) { size += identifier1079.GetTagSize(5) + identifier1079.GetStringSize(identifier135); }
                if (!(identifier136 ==null)) { size += identifier1079.GetTagSize(6) + identifier1079.GetMessageSize(identifier136, sizeCacheId); }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
              }
              return cachedSize;
            }
        }
        /// <summary>
        /// Message holding one integer (field 1, Varint) and a repeated list of identifier127 pairs
        /// (field 2).
        /// </summary>
        public class identifier137 : identifier1054 {
            private int _playersOnline;
            private List<identifier115.identifier127> _segments;
            public int identifier138 { get { return _playersOnline; } set { _playersOnline = value; } }
            public List<identifier115.identifier127> identifier139 { get { return _segments; } set { _segments = value; } }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public void Serialize(identifier1080 writer,object sizeCacheId) {
                // Zero is the default and is not written. A reader leaves the field at 0 when it
                // is absent, so 0 and missing look the same.
                if (identifier138 != 0)
                {
                    writer.WriteTag(1, identifier1058.Varint);
                    writer.WriteInt32(identifier138);
                }
                // Each non-null pair becomes its own tag-2 entry. Null entries and empty lists
                // produce no bytes.
                if (identifier139 != null && identifier139.Count > 0) { foreach(identifier115.identifier127 item in identifier139) { if (item != null) {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteMessage(item, sizeCacheId);
                } } }
            }
            /// <summary>
            /// Field 1 must be Varint and field 2 length-delimited. Pairs append to the existing
            /// list, which is created on first use.
            /// </summary>
            public void Deserialize(identifier1078 reader) {
                int fieldNumber; identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                        default: {
                          reader.Skip(fieldNumber, wireType);
                          break;
                        }
                        case 1: {
                          if(wireType == identifier1058.Varint) {
                            identifier138 = reader.ReadInt32();
                          } else {
                            throw new identifier1073.identifier1074(1, "PlayersOnline");
                          }
                          break;
                        }
                        case 2: {
                          if(wireType == identifier1058.LengthDelimited) {
                            // Lazy list creation: with no field-2 entries, identifier139 keeps its
                            // earlier value.
                            if (identifier139 == null) { identifier139 = new List<identifier115.identifier127>(); }
                            identifier139.Add(reader.ReadMessage<identifier115.identifier127>(new identifier115.identifier127()));
                          } else {
                            throw new identifier1073.identifier1074(2, "Segments");
                          }
                          break;
                        }
                    }
                }
            }
            /// <summary>
            /// The integer's size is added only when it is non-zero, mirroring Serialize. Nested
            /// pair sizes use the same token, so they are cached in this pass too.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {

              if(cachedSizeId != sizeCacheId) {
                int size = 0;
                if (identifier138 != 0) { size += identifier1079.GetTagSize(1) + identifier1079.GetInt32Size(identifier138); }
                if (identifier139 != null && identifier139.Count > 0) { foreach(identifier115.identifier127 item in identifier139) { if (item != null) { size += identifier1079.GetTagSize(2) + identifier1079.GetMessageSize(item, sizeCacheId); } } }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
              }
              return cachedSize;
            }
        }
        public partial class identifier140 : identifier1054 {
            /// <summary>
            /// Integer error code in field 1. GetError casts it to ErrorCode.
            /// </summary>
            private int _errorCode;
            /// <summary>
            /// Message text in field 2, passed by GetError as the second PlayerIOError constructor
            /// argument.
            /// </summary>
            private string _message;
            public int identifier141 { get { return _errorCode; } set { _errorCode = value; } }
            public string identifier142 { get { return _message; } set { _message = value; } }
            /// <summary>
            /// Writes the code as a Varint when non-zero and the text as length-delimited when
            /// non-null, in field-number order.
            /// </summary>
            public void Serialize(identifier1080 writer,object sizeCacheId) {
                // A zero code is skipped like other integer defaults, so a reader sees 0 whether
                // it was sent or not.
                if (identifier141 != 0)
                {
                    writer.WriteTag(1, identifier1058.Varint);
                    writer.WriteInt32(identifier141);
                }
                // Null text is omitted, while an empty string is still written with its tag.
                if (identifier142 != null && identifier142 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier142);
                }
            }
        }
    }
}
