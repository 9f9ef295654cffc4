using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using PlayerIOProtobuf = PlayerIOClient.Internal;


#if UNITY_5_3_OR_NEWER
using UnityEngine;
#endif

#if WINDOWS_UWP
  using System.Net.Http;
  using System.Collections.Concurrent;
#endif

// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable RedundantArgumentName
// ReSharper disable UnusedMember.Global

namespace PlayerIOClient.Internal
{
    public abstract partial class identifier115
    {
        public partial class identifier140 : PlayerIOProtobuf::identifier1054
        {
            public void Deserialize(PlayerIOProtobuf::identifier1078 reader)
            {
                global::System.Int32 fieldNumber;
                global::PlayerIOClient.Internal.identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                        case 1: {
                            if (wireType == PlayerIOProtobuf::identifier1058.Varint)
                            {
                                identifier141 = ((PlayerIOProtobuf::identifier1078) reader).ReadInt32();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(1, "ErrorCode");
                            break;
                        }
                        case 2: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier142 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(2, "Message");
                            break;
                        }
                    }
                }
            }

            global::System.Object cachedSizeId = null;
            int cachedSize = 0;

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                var size = 0;
                if (identifier141 != default)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(1) +
                            PlayerIOProtobuf::identifier1079.GetInt32Size(identifier141);
                if (identifier142 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(2) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier142);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public abstract class identifier143<T>
        {
            public identifier115 Channel;
            Callback<T> onSuccess;

            public abstract T Convert(identifier115.identifier130 output);


            public System.String GameId;
            public System.String ConnectionId;
            public System.String UserId;
            public System.String Auth;
            public System.String PartnerId;
            public List<global::System.String> PlayerInsightSegments;
            public System.String ClientAPI;
            public Dictionary<global::System.String, global::System.String> ClientInfo;


            public T Call()
            {
                return Convert(

                        Channel.Call<identifier115.identifier118, identifier115.identifier130, PlayerIOError>(
                            10,
                            new identifier115.identifier118()
                            {
                                identifier119 = GameId,
                                identifier120 = ConnectionId,
                                identifier121 = UserId,
                                identifier122 = Auth,
                                identifier123 = PartnerId,
                                identifier124 = PlayerInsightSegments,
                                identifier125 = ClientAPI,
                                identifier126 = identifier29.Convert(ClientInfo)
                            }
                            )
                );
            }

            bool inUse = false;

            public void CallAsync(Callback<T> onSuccess,
                Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier115.identifier118, identifier115.identifier130, PlayerIOError>(
                        10,
                        new identifier115.identifier118()
                        {
                            identifier119 = GameId,
                            identifier120 = ConnectionId,
                            identifier121 = UserId,
                            identifier122 = Auth,
                            identifier123 = PartnerId,
                            identifier124 = PlayerInsightSegments,
                            identifier125 = ClientAPI,
                            identifier126 = identifier29.Convert(ClientInfo)
                        }
                        , success,
                        onError);
                }
                else
                    throw new System.Exception("Caller already in use");
            }

            void success(identifier115.identifier130 output)
            {
                var result = Convert(output);
                onSuccess?.Invoke(result);
            }
        }

        public class identifier144 : PlayerIOProtobuf::identifier1054
        {
            global::System.String gameId;
            global::System.String connectionId;
            global::System.Collections.Generic.List<identifier115.identifier127> authenticationArguments;
            global::System.Collections.Generic.List<global::System.String> playerInsightSegments;
            global::System.String clientApi;
            global::System.Collections.Generic.List<identifier115.identifier127> clientInfo;
            global::System.Collections.Generic.List<global::System.String> playCodes;

            public global::System.String identifier145
            {
                get { return gameId; }
                set { gameId = value; }
            }

            public global::System.String identifier146
            {
                get { return connectionId; }
                set { connectionId = value; }
            }

            public global::System.Collections.Generic.List<identifier115.identifier127> identifier147
            {
                get { return authenticationArguments; }
                set { authenticationArguments = value; }
            }

            public global::System.Collections.Generic.List<global::System.String> identifier148
            {
                get { return playerInsightSegments; }
                set { playerInsightSegments = value; }
            }

            public global::System.String identifier149
            {
                get { return clientApi; }
                set { clientApi = value; }
            }

            public global::System.Collections.Generic.List<identifier115.identifier127> identifier150
            {
                get { return clientInfo; }
                set { clientInfo = value; }
            }

            public global::System.Collections.Generic.List<global::System.String> identifier151
            {
                get { return playCodes; }
                set { playCodes = value; }
            }

            public void Serialize(PlayerIOProtobuf::identifier1080 writer, object sizeCacheId)
            {
                if ((identifier145 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(1, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier145);
                }
                if ((identifier146 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(2, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier146);
                }
                if ((identifier147 != null) && (identifier147.Count > 0))
                {
                    foreach (var argument in identifier147)
                    {
                        if ((argument != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(3, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteMessage(argument,sizeCacheId);
                        }
                    }
                }
                if ((identifier148 != null) && (identifier148.Count > 0))
                {
                    foreach (var segment in identifier148)
                    {
                        if ((segment != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(4, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteString(segment);
                        }
                    }
                }
                if ((identifier149 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(5, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier149);
                }
                if ((identifier150 != null) && (identifier150.Count > 0))
                {
                    foreach (var info in identifier150)
                    {
                        if ((info != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(6, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteMessage(info,sizeCacheId);
                        }
                    }
                }
                if ((identifier151 != null) && (identifier151.Count > 0))
                {
                    foreach (var playCode in identifier151)
                    {
                        if ((playCode != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(7, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteString(playCode);
                        }
                    }
                }
            }

            public void Deserialize(PlayerIOProtobuf::identifier1078 reader)
            {
                global::System.Int32 fieldNumber;
                global::PlayerIOClient.Internal.identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                        case 1: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier145 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(1, "GameId");
                            break;
                        }
                        case 2: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier146 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(2, "ConnectionId");
                            break;
                        }
                        case 3: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier147 == null)
                                    identifier147 = new List<identifier115.identifier127>();
                                identifier147.Add(((PlayerIOProtobuf::identifier1078) reader)
                                    .ReadMessage<identifier115.identifier127>(new identifier115.identifier127()));
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(3, "AuthenticationArguments");
                            break;
                        }
                        case 4: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier148 == null)
                                    identifier148 = new List<global::System.String>();
                                identifier148.Add(((PlayerIOProtobuf::identifier1078) reader).ReadString());
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(4, "PlayerInsightSegments");
                            break;
                        }
                        case 5: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier149 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(5, "ClientAPI");
                            break;
                        }
                        case 6: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier150 == null)
                                    identifier150 = new List<identifier115.identifier127>();
                                identifier150.Add(((PlayerIOProtobuf::identifier1078) reader)
                                    .ReadMessage<identifier115.identifier127>(new identifier115.identifier127()));
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(6, "ClientInfo");
                            break;
                        }
                        case 7: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier151 == null)
                                    identifier151 = new List<global::System.String>();
                                identifier151.Add(((PlayerIOProtobuf::identifier1078) reader).ReadString());
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(7, "PlayCodes");
                            break;
                        }
                    }
                }
            }

            global::System.Object cachedSizeId = null;
            int cachedSize = 0;

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                var size = 0;
                if (identifier145 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(1) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier145);
                if (identifier146 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(2) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier146);
                if ((identifier147 != null))
                {
                    foreach (var argument in identifier147)
                    {
                        if (!(argument == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(3) +
                                    PlayerIOProtobuf::identifier1079.GetMessageSize(argument, sizeCacheId);
                    }
                }
                if ((identifier148 != null))
                {
                    foreach (var segment in identifier148)
                    {
                        if (!(segment == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(4) + PlayerIOProtobuf::identifier1079.GetStringSize(segment);
                    }
                }
                if (identifier149 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(5) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier149);
                if ((identifier150 != null))
                {
                    foreach (var info in identifier150)
                    {
                        if (!(info == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(6) +
                                    PlayerIOProtobuf::identifier1079.GetMessageSize(info, sizeCacheId);
                    }
                }
                if ((identifier151 != null))
                {
                    foreach (var playCode in identifier151)
                    {
                        if (!(playCode == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(7) + PlayerIOProtobuf::identifier1079.GetStringSize(playCode);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public class identifier152 : PlayerIOProtobuf::identifier1054
        {
            global::System.String token;
            global::System.String userId;
            global::System.Boolean showBranding;
            global::System.String gameFsRedirectMap;
            identifier115.identifier137 playerInsightState;
            global::System.Collections.Generic.List<identifier115.identifier166> startDialogs;
            global::System.Boolean isSocialNetworkUser;
            global::System.Collections.Generic.List<global::System.String> newPlayCodes;
            global::System.String notificationClickPayload;
            global::System.Boolean isInstalledByYahoo;
            global::System.Collections.Generic.List<global::System.String> deprecated1;
            identifier115.identifier169 apiSecurity;
            global::System.Collections.Generic.List<global::System.String> apiServerHosts;

            public global::System.String identifier153
            {
                get { return token; }
                set { token = value; }
            }

            public global::System.String identifier154
            {
                get { return userId; }
                set { userId = value; }
            }

            public global::System.Boolean identifier155
            {
                get { return showBranding; }
                set { showBranding = value; }
            }

            public global::System.String identifier156
            {
                get { return gameFsRedirectMap; }
                set { gameFsRedirectMap = value; }
            }

            public identifier115.identifier137 identifier157
            {
                get { return playerInsightState; }
                set { playerInsightState = value; }
            }

            public global::System.Collections.Generic.List<identifier115.identifier166> identifier158
            {
                get { return startDialogs; }
                set { startDialogs = value; }
            }

            public global::System.Boolean identifier159
            {
                get { return isSocialNetworkUser; }
                set { isSocialNetworkUser = value; }
            }

            public global::System.Collections.Generic.List<global::System.String> identifier160
            {
                get { return newPlayCodes; }
                set { newPlayCodes = value; }
            }

            public global::System.String identifier161
            {
                get { return notificationClickPayload; }
                set { notificationClickPayload = value; }
            }

            public global::System.Boolean identifier162
            {
                get { return isInstalledByYahoo; }
                set { isInstalledByYahoo = value; }
            }

            public global::System.Collections.Generic.List<global::System.String> identifier163
            {
                get { return deprecated1; }
                set { deprecated1 = value; }
            }

            public identifier115.identifier169 identifier164
            {
                get { return apiSecurity; }
                set { apiSecurity = value; }
            }

            public global::System.Collections.Generic.List<global::System.String> identifier165
            {
                get { return apiServerHosts; }
                set { apiServerHosts = value; }
            }

            public void Serialize(PlayerIOProtobuf::identifier1080 writer, object sizeCacheId)
            {
                if ((identifier153 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(1, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier153);
                }
                if ((identifier154 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(2, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier154);
                }
                if (identifier155 != default)
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(3, PlayerIOProtobuf::identifier1058.Varint);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteBool(identifier155);
                }
                if ((identifier156 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(4, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier156);
                }
                if ((identifier157 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(5, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteMessage(identifier157,sizeCacheId);
                }
                if ((identifier158 != null) && (identifier158.Count > 0))
                {
                    foreach (var dialog in identifier158)
                    {
                        if ((dialog != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(6, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteMessage(dialog,sizeCacheId);
                        }
                    }
                }
                if (identifier159 != default)
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(7, PlayerIOProtobuf::identifier1058.Varint);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteBool(identifier159);
                }
                if ((identifier160 != null) && (identifier160.Count > 0))
                {
                    foreach (var playCode in identifier160)
                    {
                        if ((playCode != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(8, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteString(playCode);
                        }
                    }
                }
                if (identifier161 != null)
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(9, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier161);
                }
                if (identifier162 != default)
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(10, PlayerIOProtobuf::identifier1058.Varint);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteBool(identifier162);
                }
                if ((identifier163 != null) && (identifier163.Count > 0))
                {
                    foreach (var entry in identifier163)
                    {
                        if ((entry != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(11, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteString(entry);
                        }
                    }
                }
                if (identifier164 != identifier115.identifier169.RespectClientSetting)
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(12, PlayerIOProtobuf::identifier1058.Varint);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteInt32((int) identifier164);
                }
                if ((identifier165 != null) && (identifier165.Count > 0))
                {
                    foreach (var host in identifier165)
                    {
                        if ((host != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(13, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteString(host);
                        }
                    }
                }
            }

            public void Deserialize(PlayerIOProtobuf::identifier1078 reader)
            {
                global::System.Int32 fieldNumber;
                global::PlayerIOClient.Internal.identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                        case 1: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier153 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(1, "Token");
                            break;
                        }
                        case 2: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier154 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(2, "UserId");
                            break;
                        }
                        case 3: {
                            if (wireType == PlayerIOProtobuf::identifier1058.Varint)
                            {
                                identifier155 = ((PlayerIOProtobuf::identifier1078) reader).ReadBool();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(3, "ShowBranding");
                            break;
                        }
                        case 4: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier156 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(4, "GameFSRedirectMap");
                            break;
                        }
                        case 5: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier157 = ((PlayerIOProtobuf::identifier1078) reader)
                                    .ReadMessage<identifier115.identifier137>(new identifier115.identifier137());
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(5, "PlayerInsightState");
                            break;
                        }
                        case 6: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier158 == null)
                                    identifier158 = new List<identifier115.identifier166>();
                                identifier158.Add(((PlayerIOProtobuf::identifier1078) reader)
                                    .ReadMessage<identifier115.identifier166>(new identifier115.identifier166()));
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(6, "StartDialogs");
                            break;
                        }
                        case 7: {
                            if (wireType == PlayerIOProtobuf::identifier1058.Varint)
                            {
                                identifier159 = ((PlayerIOProtobuf::identifier1078) reader).ReadBool();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(7, "IsSocialNetworkUser");
                            break;
                        }
                        case 8: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier160 == null)
                                    identifier160 = new List<global::System.String>();
                                identifier160.Add(((PlayerIOProtobuf::identifier1078) reader).ReadString());
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(8, "NewPlayCodes");
                            break;
                        }
                        case 9: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier161 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(9, "NotificationClickPayload");
                            break;
                        }
                        case 10: {
                            if (wireType == PlayerIOProtobuf::identifier1058.Varint)
                            {
                                identifier162 = ((PlayerIOProtobuf::identifier1078) reader).ReadBool();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(10, "IsInstalledByYahoo");
                            break;
                        }
                        case 11: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier163 == null)
                                    identifier163 = new List<global::System.String>();
                                identifier163.Add(((PlayerIOProtobuf::identifier1078) reader).ReadString());
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(11, "Deprecated1");
                            break;
                        }
                        case 12: {
                            if (wireType == PlayerIOProtobuf::identifier1058.Varint)
                            {
                                identifier164 = (identifier115.identifier169) ((PlayerIOProtobuf::identifier1078) reader).ReadInt32();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(12, "ApiSecurity");
                            break;
                        }
                        case 13: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier165 == null)
                                    identifier165 = new List<global::System.String>();
                                identifier165.Add(((PlayerIOProtobuf::identifier1078) reader).ReadString());
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(13, "ApiServerHosts");
                            break;
                        }
                    }
                }
            }

            global::System.Object cachedSizeId = null;
            int cachedSize = 0;

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                var size = 0;
                if (identifier153 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(1) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier153);
                if (identifier154 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(2) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier154);
                if (identifier155 != default)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(3) + PlayerIOProtobuf::identifier1079.GetBoolSize(identifier155);
                if (identifier156 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(4) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier156);
                if (!(identifier157 == null))
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(5) +
                            PlayerIOProtobuf::identifier1079.GetMessageSize(identifier157, sizeCacheId);
                if ((identifier158 != null))
                {
                    foreach (var dialog in identifier158)
                    {
                        if (!(dialog == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(6) +
                                    PlayerIOProtobuf::identifier1079.GetMessageSize(dialog, sizeCacheId);
                    }
                }
                if (identifier159 != default)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(7) + PlayerIOProtobuf::identifier1079.GetBoolSize(identifier159);
                if ((identifier160 != null))
                {
                    foreach (var playCode in identifier160)
                    {
                        if (!(playCode == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(8) + PlayerIOProtobuf::identifier1079.GetStringSize(playCode);
                    }
                }
                if (identifier161 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(9) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier161);
                if (identifier162 != default)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(10) + PlayerIOProtobuf::identifier1079.GetBoolSize(identifier162);
                if ((identifier163 != null))
                {
                    foreach (var entry in identifier163)
                    {
                        if (!(entry == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(11) + PlayerIOProtobuf::identifier1079.GetStringSize(entry);
                    }
                }
                if (identifier164 != identifier115.identifier169.RespectClientSetting)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(12) + PlayerIOProtobuf::identifier1079.GetInt32Size((int) identifier164);
                if ((identifier165 != null))
                {
                    foreach (var host in identifier165)
                    {
                        if (!(host == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(13) + PlayerIOProtobuf::identifier1079.GetStringSize(host);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public class identifier166 : PlayerIOProtobuf::identifier1054
        {
            global::System.String name;
            global::System.Collections.Generic.List<identifier115.identifier127> arguments;

            public global::System.String identifier167
            {
                get { return name; }
                set { name = value; }
            }

            public global::System.Collections.Generic.List<identifier115.identifier127> identifier168
            {
                get { return arguments; }
                set { arguments = value; }
            }

            public void Serialize(PlayerIOProtobuf::identifier1080 writer, object sizeCacheId)
            {
                if ((identifier167 != null))
                {
                    ((PlayerIOProtobuf::identifier1080) writer).WriteTag(1, PlayerIOProtobuf::identifier1058.LengthDelimited);
                    ((PlayerIOProtobuf::identifier1080) writer).WriteString(identifier167);
                }
                if ((identifier168 != null) && (identifier168.Count > 0))
                {
                    foreach (var argument in identifier168)
                    {
                        if ((argument != null))
                        {
                            ((PlayerIOProtobuf::identifier1080) writer).WriteTag(2, PlayerIOProtobuf::identifier1058.LengthDelimited);
                            ((PlayerIOProtobuf::identifier1080) writer).WriteMessage(argument,sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(PlayerIOProtobuf::identifier1078 reader)
            {
                global::System.Int32 fieldNumber;
                global::PlayerIOClient.Internal.identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                        case 1: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                identifier167 = ((PlayerIOProtobuf::identifier1078) reader).ReadString();
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(1, "Name");
                            break;
                        }
                        case 2: {
                            if (wireType == PlayerIOProtobuf::identifier1058.LengthDelimited)
                            {
                                if (identifier168 == null)
                                    identifier168 = new List<identifier115.identifier127>();
                                identifier168.Add(((PlayerIOProtobuf::identifier1078) reader)
                                    .ReadMessage<identifier115.identifier127>(new identifier115.identifier127()));
                            }
                            else throw new PlayerIOProtobuf::identifier1073.identifier1074(2, "Arguments");
                            break;
                        }
                    }
                }
            }

            global::System.Object cachedSizeId = null;
            int cachedSize = 0;

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                var size = 0;
                if (identifier167 != null)
                    size += PlayerIOProtobuf::identifier1079.GetTagSize(1) + PlayerIOProtobuf::identifier1079.GetStringSize(identifier167);
                if ((identifier168 != null))
                {
                    foreach (var argument in identifier168)
                    {
                        if (!(argument == null))
                            size += PlayerIOProtobuf::identifier1079.GetTagSize(2) +
                                    PlayerIOProtobuf::identifier1079.GetMessageSize(argument, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public abstract class identifier170<T>
        {
            public identifier115 Channel;
            Callback<T> onSuccess;


            public abstract T Convert(identifier115.identifier152 output);


            public System.String GameId;
            public System.String ConnectionId;
            public System.Collections.Generic.Dictionary<System.String, System.String> AuthenticationArguments;
            public System.Collections.Generic.List<System.String> PlayerInsightSegments;
            public System.String ClientAPI;
            public System.Collections.Generic.Dictionary<System.String, System.String> ClientInfo;
            public System.Collections.Generic.List<System.String> PlayCodes;

            public T Call()
            {
                return Convert(
                        Channel.Call<identifier115.identifier144, identifier115.identifier152, PlayerIOError>(
                            13,
                            new identifier115.identifier144()
                            {
                                identifier145 = GameId,
                                identifier146 = ConnectionId,
                                identifier147 = identifier29.Convert(AuthenticationArguments),
                                identifier148 = PlayerInsightSegments,
                                identifier149 = ClientAPI,
                                identifier150 = identifier29.Convert(ClientInfo),
                                identifier151 = PlayCodes,
                            }
                            )
                );
            }

            bool inUse = false;

            public void CallAsync(Callback<T> onSuccess,
                Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier115.identifier144, identifier115.identifier152, PlayerIOError>(
                        13,
                        new identifier115.identifier144()
                        {
                            identifier145 = GameId,
                            identifier146 = ConnectionId,
                            identifier147 = identifier29.Convert(AuthenticationArguments),
                            identifier148 = PlayerInsightSegments,
                            identifier149 = ClientAPI,
                            identifier150 = identifier29.Convert(ClientInfo),
                            identifier151 = PlayCodes,
                        }
                        , success,
                        onError);
                }
                else
                    throw new System.Exception("Caller already in use");
            }

            void success(identifier115.identifier152 output)
            {
                var result = Convert(output);
                onSuccess?.Invoke(result);
            }
        }

        public partial class identifier171 : PlayerIOProtobuf::identifier1054
        {
            global::System.String firstText;
            global::System.String secondText;
            global::System.Boolean firstFlag;
            global::System.Collections.Generic.List<identifier115.identifier127> arguments;
            global::System.Boolean secondFlag;

            public global::System.String identifier172
            {
                get { return firstText; }
                set { firstText = value; }
            }

            public global::System.String identifier173
            {
                get { return secondText; }
                set { secondText = value; }
            }

            public global::System.Boolean identifier174
            {
                get { return firstFlag; }
                set { firstFlag = value; }
            }

            public global::System.Collections.Generic.List<identifier115.identifier127> identifier175
            {
                get { return arguments; }
                set { arguments = value; }
            }
        }
    }
}
