/*
 * Maps each named game-service operation (connecting, authenticating, rooms, stored objects, index
 * ranges, the vault, partner pay, notifications) onto one of two abstract Call methods. A derived
 * class decides how a call is carried out. For most operations there are two overloads. One
 * returns the result from the direct Call. The other takes success and error callbacks and hands
 * them to the callback Call. Both overloads of an operation build the same args object, send the
 * same fixed integer method id, and pass PlayerIOError as the error type. Dictionary inputs go
 * through Converter.Convert before they are stored in args, and a few outputs go through it on the
 * way back.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{

    public abstract partial class ServerEndpoint
    {
        private string regionHost;

        /// <summary>
        /// Direct-return dispatch. A derived class sends args under methodId and returns the typed
        /// output. None of the wrappers below catch anything, so whatever this method throws on
        /// failure propagates straight out of them. The wrappers also read fields of the returned
        /// object, so a null return would fail there.
        /// </summary>
        public abstract O Call<A, O, E>(int methodId, A args)
          where A : Serializable, new()
          where O : Serializable, new()
          where E : Exception;

        /// <summary>
        /// Callback dispatch. The derived class decides when and on which thread success or error
        /// is invoked. Wrappers in this file sometimes pass a null success callback, so an
        /// implementation has to accept that.
        /// </summary>
        public abstract void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error)
          where A : Serializable, new()
          where O : Serializable, new()
          where E : Exception;

        /// <summary>
        /// Host string for the region, with storage supplied by the derived class.
        /// </summary>
        public abstract string RegionHost { get; set; }

        /// <summary>
        /// Returns the whole ConnectOutput unchanged. Only clientInfo is converted; the segment
        /// list is placed in the args by reference.
        /// </summary>
        public ConnectOutput Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo)
        {
            var message = new ConnectArgs
            {
                gameId = gameId,
                connectionId = connectionId,
                userId = userId,
                auth = auth,
                partnerId = partnerId,
                playerInsightSegments = playerInsightSegments,
                clientAPI = clientAPI,
                clientInfo = Converter.Convert( clientInfo )
            };

            // Method id 10 must match the callback overload below. Changing one without the other
            // would send the two forms of Connect to different operations.
            var output = Call<ConnectArgs, ConnectOutput, PlayerIOError>(10, message);
            
            return output;
        }

        /// <summary>
        /// onSuccess is passed straight through rather than wrapped, because its type already
        /// matches the output type Call produces.
        /// </summary>
        public void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<ConnectOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new ConnectArgs
            {
                gameId = gameId,
                connectionId = connectionId,
                userId = userId,
                auth = auth,
                partnerId = partnerId,
                playerInsightSegments = playerInsightSegments,
                clientAPI = clientAPI,
                clientInfo = Converter.Convert( clientInfo )
            };

            // A null onSuccess reaches Call as null here, with no adapter and no null check in
            // this method.
            Call<ConnectArgs, ConnectOutput, PlayerIOError>(10, message, onSuccess, onError);
        }

        /// <summary>
        /// Two dictionaries are converted: the authentication arguments and clientInfo. playCodes
        /// and the segment list go into the args as the caller's own list instances.
        /// </summary>
        public AuthenticateOutput Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes)
        {
            var message = new AuthenticateArgs
            {
                gameId = gameId,
                connectionId = connectionId,
                authenticationArguments = Converter.Convert( authenticationArguments ),
                playerInsightSegments = playerInsightSegments,
                clientAPI = clientAPI,
                clientInfo = Converter.Convert( clientInfo ),
                playCodes = playCodes
        };

            // Uses method id 13, shared with the callback overload.
            var output = Call<AuthenticateArgs, AuthenticateOutput, PlayerIOError>(13, message);
            
            return output;
        }

        /// <summary>
        /// Builds the same args as the direct Authenticate, so any field added to one overload has
        /// to be added to the other to keep them equivalent.
        /// </summary>
        public void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes, Callback<AuthenticateOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new AuthenticateArgs
            {
                gameId = gameId,
                connectionId = connectionId,
                authenticationArguments = Converter.Convert( authenticationArguments ),
                playerInsightSegments = playerInsightSegments,
                clientAPI = clientAPI,
                clientInfo = Converter.Convert( clientInfo ),
                playCodes = playCodes
        };

            Call<AuthenticateArgs, AuthenticateOutput, PlayerIOError>(13, message, onSuccess, onError);
        }

        /// <summary>
        /// Unwraps the output to just extendedRoomId, so callers never see the rest of
        /// CreateRoomOutput.
        /// </summary>
        public string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom)
        {
            var message = new CreateRoomArgs
            {
                roomId = roomId,
                roomType = roomType,
                visible = visible,
                roomData = Converter.Convert( roomData ),
                isDevRoom = isDevRoom
            };

            var output = Call<CreateRoomArgs, CreateRoomOutput, PlayerIOError>(21, message);
            // Reads the field from the returned output, so this relies on Call returning a
            // non-null object.
            return output.extendedRoomId;
        }

        /// <summary>
        /// The success callback receives a string, not CreateRoomOutput, so an adapter is needed
        /// between Call and the caller.
        /// </summary>
        public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, bool isDevRoom, Callback<string> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new CreateRoomArgs
            {
                roomId = roomId,
                roomType = roomType,
                visible = visible,
                roomData = Converter.Convert( roomData ),            
                isDevRoom = isDevRoom
            };

            // When onSuccess is null, null is passed down instead of an adapter. This avoids
            // wrapping a delegate that would call null.
            Call<CreateRoomArgs, CreateRoomOutput, PlayerIOError>(21, message,

                null == onSuccess ? null : new Callback<CreateRoomOutput>(delegate( CreateRoomOutput output )
                {
                    // Runs only when Call reports success, and forwards only the extended id. For
                    // example, an output whose extendedRoomId is "abc" makes onSuccess receive
                    // "abc".
                    onSuccess( output.extendedRoomId );
                }),
                onError);
        }

        /// <summary>
        /// Only joinData is converted. The full JoinRoomOutput is returned unchanged.
        /// </summary>
        public JoinRoomOutput JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom)
        {
            var message = new JoinRoomArgs
            {
                roomId = roomId,
                joinData = Converter.Convert( joinData ),
                isDevRoom = isDevRoom
            };

            var output = Call<JoinRoomArgs, JoinRoomOutput, PlayerIOError>(24, message);
            
            return output;
        }

        /// <summary>
        /// Passes onSuccess straight to Call because Callback&lt;JoinRoomOutput&gt; already matches
        /// the output type.
        /// </summary>
        public void JoinRoom(string roomId, Dictionary<string, string> joinData, bool isDevRoom, Callback<JoinRoomOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new JoinRoomArgs
            {
                roomId = roomId,
                joinData = Converter.Convert( joinData ),
                isDevRoom = isDevRoom
            };

            Call<JoinRoomArgs, JoinRoomOutput, PlayerIOError>(24, message, onSuccess, onError );
        }

        /// <summary>
        /// Sends both roomData and joinData, each converted separately, under one method id (27). A
        /// single call therefore carries the create and join data together.
        /// </summary>
        public CreateJoinRoomOutput CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom)
        {
            var message = new CreateJoinRoomArgs
            {
                roomId = roomId,
                roomType = roomType,
                visible = visible,
                roomData = Converter.Convert( roomData ),
                joinData = Converter.Convert( joinData ),
                isDevRoom = isDevRoom
            };

            var output = Call<CreateJoinRoomArgs, CreateJoinRoomOutput, PlayerIOError>(27, message);
            
            return output;
        }

        /// <summary>
        /// Same args as the direct form. The callbacks are forwarded unchanged.
        /// </summary>
        public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, bool isDevRoom, Callback<CreateJoinRoomOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new CreateJoinRoomArgs
            {
                roomId = roomId,
                roomType = roomType,
                visible = visible,
                roomData = Converter.Convert( roomData ),
                joinData = Converter.Convert( joinData ),
                isDevRoom = isDevRoom
            };

            Call<CreateJoinRoomArgs, CreateJoinRoomOutput, PlayerIOError>(27, message, onSuccess, onError );
        }

        /// <summary>
        /// resultLimit and resultOffset are forwarded as given, with no range check here. A limit
        /// of 10 with an offset of 20 reaches the args as exactly 10 and 20. The rooms in the
        /// response are converted to a RoomInfo array before returning.
        /// </summary>
        public RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms)
        {
            var message = new ListRoomsArgs
            {
                roomType = roomType,
                searchCriteria = Converter.Convert( searchCriteria ),
                resultLimit = resultLimit,
                resultOffset = resultOffset,
                onlyDevRooms = onlyDevRooms
            };
            
            var response = Call<ListRoomsArgs, ListRoomsOutput, PlayerIOError>(30, message);
            // The conversion is applied to the response's rooms, so a null response would fail
            // before Converter.Convert runs.
            return Converter.Convert(response.rooms);

        }

        /// <summary>
        /// The caller receives RoomInfo[], so the adapter converts output.rooms the same way the
        /// direct overload does.
        /// </summary>
        public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, bool onlyDevRooms, Callback<RoomInfo[]> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new ListRoomsArgs
            {
                roomType = roomType,
                searchCriteria = Converter.Convert( searchCriteria ),
                resultLimit = resultLimit,
                resultOffset = resultOffset,
                onlyDevRooms = onlyDevRooms
            };
            
            Call<ListRoomsArgs, ListRoomsOutput, PlayerIOError>(30, message,

                null == onSuccess ? null : new Callback<ListRoomsOutput>(delegate(ListRoomsOutput output)
                {
                    // Doing the conversion inside the adapter means it only happens when a
                    // successful output arrives.
                    onSuccess(Converter.Convert(output.rooms));
                }),
                onError);
        }

        /// <summary>
        /// Returns nothing. The UserLeftRoomOutput from Call is discarded, so only a thrown failure
        /// is visible to the caller.
        /// </summary>
        public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed)
        {
            var message = new UserLeftRoomArgs
            {
                extendedRoomId = extendedRoomId,
                newPlayerCount = newPlayerCount,
                closed = closed,
            };

            // Method id 40. The result is ignored on purpose, since there is no return value to
            // carry it.
            Call<UserLeftRoomArgs, UserLeftRoomOutput, PlayerIOError>(40, message);
        }

        /// <summary>
        /// Uses the parameterless Callback for success. The adapter drops the UserLeftRoomOutput
        /// and just signals completion.
        /// </summary>
        public void UserLeftRoom(string extendedRoomId, int newPlayerCount, bool closed, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new UserLeftRoomArgs
            {
                extendedRoomId = extendedRoomId,
                newPlayerCount = newPlayerCount,
                closed = closed,
            };

            Call<UserLeftRoomArgs, UserLeftRoomOutput, PlayerIOError>(40, message,

                null == onSuccess ? null : new Callback<UserLeftRoomOutput>(delegate(UserLeftRoomOutput output)
                {
                    // Called with no arguments, so nothing from the output reaches the caller.
                    onSuccess();
                }),
                onError);
        }

        /// <summary>
        /// Sends the error text, details, stack trace and converted extraData under method id 50.
        /// The output is discarded.
        /// </summary>
        public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData)
        {
            var message = new WriteErrorArgs
            {
                source = source,
                error = error,
                details = details,
                stacktrace = stacktrace,
                extraData = Converter.Convert(extraData)
            };

            Call<WriteErrorArgs, WriteErrorOutput, PlayerIOError>(50, message);
        }

        /// <summary>
        /// Same args as the direct WriteError. Success is reduced to a parameterless callback.
        /// </summary>
        public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new WriteErrorArgs
            {
                source = source,
                error = error,
                details = details,
                stacktrace = stacktrace,
                extraData = Converter.Convert(extraData)
            };

            Call<WriteErrorArgs, WriteErrorOutput, PlayerIOError>(50, message,

                null == onSuccess ? null : new Callback<WriteErrorOutput>(delegate(WriteErrorOutput output)
                {
                    onSuccess();
                }),
                onError);
        }

        /// <summary>
        /// visible is an int here, while the room-creation methods take a bool. The value is stored
        /// unchanged in UpdateRoomArgs.
        /// </summary>
        public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData)
        {
            var message = new UpdateRoomArgs
            {
                extendedRoomId = extendedRoomId,
                visible = visible,
                roomData = Converter.Convert(roomData)
            };

            Call<UpdateRoomArgs, UpdateRoomOutput, PlayerIOError>(53, message);
        }

        /// <summary>
        /// Callback form of UpdateRoom. It discards UpdateRoomOutput and signals success with no
        /// data.
        /// </summary>
        public void UpdateRoom(string extendedRoomId, int visible, Dictionary<string, string> roomData, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new UpdateRoomArgs
            {
                extendedRoomId = extendedRoomId,
                visible = visible,
                roomData = Converter.Convert(roomData)
            };

            Call<UpdateRoomArgs, UpdateRoomOutput, PlayerIOError>(53, message,

                null == onSuccess ? null : new Callback<UpdateRoomOutput>(delegate(UpdateRoomOutput output)
                {
                    onSuccess();
                }),
                onError);
        }

        /// <summary>
        /// The objects list and loadExisting flag go into the args unchanged, with no conversion.
        /// The objects field of the response is returned.
        /// </summary>
        public List<Objectn> CreateObjects(List<Create> objects, bool loadExisting)
        {
            var message = new CreateObjectsArgs
            {
                objects = objects,
                loadExisting = loadExisting
            };

            var response = Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, message);
            return response.objects;

        }

        /// <summary>
        /// The adapter forwards output.objects, matching what the direct overload returns.
        /// </summary>
        public void CreateObjects(List<Create> objects, bool loadExisting, Callback<List<Objectn>> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new CreateObjectsArgs
            {
                objects = objects,
                loadExisting = loadExisting
            };

            Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, message,

                null == onSuccess ? null : new Callback<CreateObjectsOutput>(delegate( CreateObjectsOutput output)
                {
                    onSuccess(output.objects);
                }),
                onError);
        }

        /// <summary>
        /// Sends the key list as is and returns the response's objects list.
        /// </summary>
        public List<Objectn> LoadObjects(List<ObjectKey> objectIds)
        {
            var message = new LoadObjectsArgs
            {
                objectIds = objectIds
            };

            var response = Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, message);
            return response.objects;

        }

        /// <summary>
        /// Callback form that unwraps LoadObjectsOutput to its objects list before calling
        /// onSuccess.
        /// </summary>
        public void LoadObjects(List<ObjectKey> objectIds, Callback<List<Objectn>> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new LoadObjectsArgs
            {
                objectIds = objectIds
            };

            Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, message,

                null == onSuccess ? null : new Callback<LoadObjectsOutput>(delegate( LoadObjectsOutput output)
                {
                    onSuccess(output.objects);
                }),
                onError);
        }

        /// <summary>
        /// Sends the lock type, changesets and createIfMissing flag together. The caller gets back
        /// the list of written object versions from the response.
        /// </summary>
        public List<string> SaveObjectChanges(LockType lockType, List<Changeset> changesets, bool createIfMissing)
        {
            var message = new SaveObjectChangesArgs
            {
                lockType = lockType,
                changesets = changesets,
                createIfMissing = createIfMissing
            };

            var response = Call<SaveObjectChangesArgs, SaveObjectChangesOutput, PlayerIOError>(88, message);
            return response.writtenObjectVersion;

        }

        /// <summary>
        /// The adapter hands onSuccess the writtenObjectVersion list, so both overloads give the
        /// caller the same data.
        /// </summary>
        public void SaveObjectChanges(LockType lockType, List<Changeset> changesets, bool createIfMissing, Callback<List<string>> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new SaveObjectChangesArgs
            {
                lockType = lockType,
                changesets = changesets,
                createIfMissing = createIfMissing
            };

            Call<SaveObjectChangesArgs, SaveObjectChangesOutput, PlayerIOError>(88, message,

                null == onSuccess ? null : new Callback<SaveObjectChangesOutput>(delegate( SaveObjectChangesOutput output)
                {
	                onSuccess(output.writtenObjectVersion);
				}),
				onError);
        }

        /// <summary>
        /// Sends the keys under method id 91. The output is discarded, so success is simply the
        /// absence of an exception.
        /// </summary>
        public void DeleteObjects(List<ObjectKey> objectIds)
        {
            var message = new DeleteObjectsArgs
            {
                objectIds = objectIds
            };

            Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, message);
        }

        /// <summary>
        /// Callback form of DeleteObjects. The output is dropped and a parameterless success
        /// callback fires.
        /// </summary>
        public void DeleteObjects(List<ObjectKey> objectIds, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new DeleteObjectsArgs
            {
                objectIds = objectIds
            };

            Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, message,

                null == onSuccess ? null : new Callback<DeleteObjectsOutput>(delegate(DeleteObjectsOutput output)
                {
                    onSuccess();
                }),
                onError);
        }

        /// <summary>
        /// Looks up by table, index and a list of index values, capped by limit, which is passed
        /// through without checks. The result comes from the response's results field, not an
        /// objects field.
        /// </summary>
        public List<Objectn> LoadMatchingObjects(string table, string index, List<PropertyValue> indexValue, int limit)
        {
            var message = new LoadMatchingObjectsArgs
            {
                table = table,
                index = index,
                indexValue = indexValue,
                limit = limit
            };

            LoadMatchingObjectsOutput response = Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(94, message);
                return response.results;

        }

        /// <summary>
        /// The adapter forwards output.results. This matches the direct overload, whose output
        /// names its list differently from LoadObjects.
        /// </summary>
        public void LoadMatchingObjects(string table, string index, List<PropertyValue> indexValue, int limit, Callback<List<Objectn>> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new LoadMatchingObjectsArgs
            {
                table = table,
                index = index,
                indexValue = indexValue,
                limit = limit
            };

            Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(94, message,

                null == onSuccess ? null : new Callback<LoadMatchingObjectsOutput>(delegate( LoadMatchingObjectsOutput output)
                {
                    onSuccess(output.results);
                }),
                onError);
        }

        /// <summary>
        /// Sends the start and stop value lists for the index, plus limit, and returns the
        /// response's objects list.
        /// </summary>
        public List<Objectn> LoadIndexRange(string table, string index, List<PropertyValue> startIndexValue, List<PropertyValue> stopIndexValue, int limit)
        {
            var message = new LoadIndexRangeArgs
            {
                table = table,
                index = index,
                startIndexValue = startIndexValue,
                stopIndexValue = stopIndexValue,
                limit = limit
            };

            LoadIndexRangeOutput response = Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(97, message);
            return response.objects;

        }

        /// <summary>
        /// Callback form of LoadIndexRange that unwraps the objects list for onSuccess.
        /// </summary>
        public void LoadIndexRange(string table, string index, List<PropertyValue> startIndexValue, List<PropertyValue> stopIndexValue, int limit, Callback<List<Objectn>> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new LoadIndexRangeArgs
            {
                table = table,
                index = index,
                startIndexValue = startIndexValue,
                stopIndexValue = stopIndexValue,
                limit = limit
            };

            Call<LoadIndexRangeArgs, LoadIndexRangeOutput, PlayerIOError>(97, message,

            null == onSuccess ? null : new Callback<LoadIndexRangeOutput>(delegate ( LoadIndexRangeOutput output)
            {
                onSuccess(output.objects);
            }),
            onError);
        }

        /// <summary>
        /// Takes the same table, index and start/stop bounds as LoadIndexRange but has no limit
        /// field. It returns nothing.
        /// </summary>
        public void DeleteIndexRange(string table, string index, List<PropertyValue> startIndexValue, List<PropertyValue> stopIndexValue)
        {
            var message = new DeleteIndexRangeArgs
            {
                table = table,
                index = index,
                startIndexValue = startIndexValue,
                stopIndexValue = stopIndexValue,
            };

            Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, message);
        }

        /// <summary>
        /// Callback form of DeleteIndexRange that signals success with no data.
        /// </summary>
        public void DeleteIndexRange(string table, string index, List<PropertyValue> startIndexValue, List<PropertyValue> stopIndexValue, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new DeleteIndexRangeArgs
            {
                table = table,
                index = index,
                startIndexValue = startIndexValue,
                stopIndexValue = stopIndexValue,
            };

            Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, message,

                null == onSuccess ? null : new Callback<DeleteIndexRangeOutput>(delegate(DeleteIndexRangeOutput output)
                {
                    onSuccess();
                }),
                onError);
        }

        /// <summary>
        /// The args object has no fields set here, so the request carries no caller input beyond
        /// the method id.
        /// </summary>
        public Objectn LoadMyPlayerObject()
        {
            var message = new LoadMyPlayerObjectArgs();

            LoadMyPlayerObjectOutput response = Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, message);
            // The @ prefix is needed because object is a C# keyword used as the field name.
            return response.@object;

        }

        /// <summary>
        /// The adapter unwraps output.@object, so onSuccess receives the single stored object.
        /// </summary>
        public void LoadMyPlayerObject(Callback<Objectn> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new LoadMyPlayerObjectArgs();

            Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, message,

                null == onSuccess ? null : new Callback<LoadMyPlayerObjectOutput>(delegate( LoadMyPlayerObjectOutput output)
                {
                    onSuccess(output.@object);
				}),
				onError);
        }

        /// <summary>
        /// page and pageSize are unsigned, so negative values cannot be passed. For example, page 2
        /// with pageSize 20 reaches the args as exactly 2 and 20, and the response's transactions
        /// list is returned.
        /// </summary>
        public List<Transaction> PayVaultReadHistory(uint page, uint pageSize, string targetUserId)
        {
            var message = new PayVaultReadHistoryArgs
            {
                page = page,
                pageSize = pageSize,
                targetUserId = targetUserId
            };

            var response = Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, message);
            return response.transactions;

        }

        /// <summary>
        /// Callback form that forwards output.transactions to onSuccess.
        /// </summary>
        public void PayVaultReadHistory(uint page, uint pageSize, string targetUserId, Callback<List<Transaction>> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultReadHistoryArgs
            {
                page = page,
                pageSize = pageSize,
                targetUserId = targetUserId
            };

            Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, message,

                null == onSuccess ? null : new Callback<PayVaultReadHistoryOutput>(delegate( PayVaultReadHistoryOutput output)
                {
                    onSuccess(output.transactions);
                }),
                onError);
        }

        /// <summary>
        /// The response wraps a PayVaultOutput in its output field, and that inner object is what
        /// the caller gets. Consume, Credit, Debit, Buy and Give follow the same pattern.
        /// </summary>
        public PayVaultOutput PayVaultRefresh(string lastVersion, string targetUserId)
        {
            var message = new PayVaultRefreshArgs
            {
                lastVersion = lastVersion,
                targetUserId = targetUserId
            };

            var response = Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, message);
            // Returns the nested output, not the PayVaultRefreshOutput wrapper.
            return response.output;
        }

        /// <summary>
        /// The adapter unwraps output.output so both overloads deliver the same PayVaultOutput.
        /// </summary>
        public void PayVaultRefresh(string lastVersion, string targetUserId, Callback<PayVaultOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultRefreshArgs
            {
                lastVersion = lastVersion,
                targetUserId = targetUserId
            };

            Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, message,

                null == onSuccess ? null : new Callback<PayVaultRefreshOutput>(delegate( PayVaultRefreshOutput output)
                {
                    onSuccess(output.output);
                }),
                onError);
        }

        /// <summary>
        /// Sends the ids list as is, with the optional target user id, under method id 166, and
        /// returns the nested vault output.
        /// </summary>
        public PayVaultOutput PayVaultConsume(List<string> ids, string targetUserId)
        {
            var message = new PayVaultConsumeArgs
            {
                ids = ids,
                targetUserId = targetUserId
            };

            var response = Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, message);
            return response.output;
        }

        /// <summary>
        /// Callback form of PayVaultConsume that unwraps the nested vault output.
        /// </summary>
        public void PayVaultConsume(List<string> ids, string targetUserId, Callback<PayVaultOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultConsumeArgs
            {
                ids = ids,
                targetUserId = targetUserId
            };

            Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, message,

                null == onSuccess ? null : new Callback<PayVaultConsumeOutput>(delegate( PayVaultConsumeOutput output)
                {
                    onSuccess(output.output);
                }),
                onError);
        }

        /// <summary>
        /// amount is a uint, so it cannot be negative on the way in. It is forwarded with the
        /// reason and target user id unchanged.
        /// </summary>
        public PayVaultOutput PayVaultCredit(uint amount, string reason, string targetUserId)
        {
            var message = new PayVaultCreditArgs
            {
                amount = amount,
                reason = reason,
                targetUserId = targetUserId
            };

            var response = Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, message);
            return response.output;
        }

        /// <summary>
        /// Callback form of PayVaultCredit. The same unwrap is applied as in the direct form.
        /// </summary>
        public void PayVaultCredit(uint amount, string reason, string targetUserId, Callback<PayVaultOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultCreditArgs
            {
                amount = amount,
                reason = reason,
                targetUserId = targetUserId
            };

            Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, message,

                null == onSuccess ? null : new Callback<PayVaultCreditOutput>(delegate( PayVaultCreditOutput output)
                {
                    onSuccess(output.output);
                }),
                onError);
        }

        /// <summary>
        /// Has the same shape as PayVaultCredit but uses method id 172. Swapping the ids between
        /// the two would swap their effect.
        /// </summary>
        public PayVaultOutput PayVaultDebit(uint amount, string reason, string targetUserId)
        {
            var message = new PayVaultDebitArgs
            {
                amount = amount,
                reason = reason,
                targetUserId = targetUserId
            };

            var response = Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, message);
            return response.output;
        }

        /// <summary>
        /// Callback form of PayVaultDebit, delivering the nested vault output.
        /// </summary>
        public void PayVaultDebit(uint amount, string reason, string targetUserId, Callback<PayVaultOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultDebitArgs
            {
                amount = amount,
                reason = reason,
                targetUserId = targetUserId
            };

            Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, message,

                null == onSuccess ? null : new Callback<PayVaultDebitOutput>(delegate( PayVaultDebitOutput output)
                {
                    onSuccess(output.output);
                }),
                onError);
        }

        /// <summary>
        /// Sends the item list and the storeItems flag. The result is the nested vault output from
        /// the response.
        /// </summary>
        public PayVaultOutput PayVaultBuy(List<Item> items, bool storeItems, string targetUserId)
        {
            var message = new PayVaultBuyArgs
            {
                items = items,
                storeItems = storeItems,
                targetUserId = targetUserId
            };

            var response = Call<PayVaultBuyArgs, PayVaultBuyOutput, PlayerIOError>(175, message);
            return response.output;
        }

        /// <summary>
        /// Callback form of PayVaultBuy with the same unwrapping.
        /// </summary>
        public void PayVaultBuy(List<Item> items, bool storeItems, string targetUserId, Callback<PayVaultOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultBuyArgs
            {
                items = items,
                storeItems = storeItems,
                targetUserId = targetUserId
            };

            Call<PayVaultBuyArgs, PayVaultBuyOutput, PlayerIOError>(175, message,

                null == onSuccess ? null : new Callback<PayVaultBuyOutput>(delegate( PayVaultBuyOutput output)
                {
                    onSuccess(output.output);
                }),
                onError);
        }

        /// <summary>
        /// Like PayVaultBuy but without a storeItems flag, under method id 178.
        /// </summary>
        public PayVaultOutput PayVaultGive(List<Item> items, string targetUserId)
        {
            var message = new PayVaultGiveArgs
            {
                items = items,
                targetUserId = targetUserId
            };

            var response = Call<PayVaultGiveArgs, PayVaultGiveOutput, PlayerIOError>(178, message);
            return response.output;
        }

        /// <summary>
        /// Callback form of PayVaultGive that unwraps output.output for onSuccess.
        /// </summary>
        public void PayVaultGive(List<Item> items, string targetUserId, Callback<PayVaultOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultGiveArgs
            {
                items = items,
                targetUserId = targetUserId
            };

            Call<PayVaultGiveArgs, PayVaultGiveOutput, PlayerIOError>(178, message,

                null == onSuccess ? null : new Callback<PayVaultGiveOutput>(delegate( PayVaultGiveOutput output)
                {
                    onSuccess(output.output);
                }),
                onError);
        }

        /// <summary>
        /// Converter.Convert is applied in both directions here. The purchase arguments are
        /// converted on the way in, and the response's userPaymentState is converted back into a
        /// Dictionary&lt;string, string&gt; before it is returned.
        /// </summary>
        public Dictionary<string, string> PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<Item> items)
        {
            var message = new PayVaultPaymentInfoArgs
            {
                provider = provider,
                purchaseArguments = Converter.Convert( purchaseArguments ),
                items = items
            };

            var response = Call<PayVaultPaymentInfoArgs, PayVaultPaymentInfoOutput, PlayerIOError>(181, message);
            return Converter.Convert( response.userPaymentState );

        }

        /// <summary>
        /// Callback form. The adapter applies the same conversion of userPaymentState that the
        /// direct overload does.
        /// </summary>
        public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<Item> items, Callback<Dictionary<string, string>> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultPaymentInfoArgs
            {
                provider = provider,
                purchaseArguments = Converter.Convert( purchaseArguments ),
                items = items
            };

            Call<PayVaultPaymentInfoArgs, PayVaultPaymentInfoOutput, PlayerIOError>(181, message,

                null == onSuccess ? null : new Callback<PayVaultPaymentInfoOutput>(delegate( PayVaultPaymentInfoOutput output)
                {
                    onSuccess(Converter.Convert( output.userPaymentState ));
                }),
                onError);
        }

        /// <summary>
        /// Unlike the other vault calls, this returns the whole PayVaultUsePaymentInfoOutput rather
        /// than a nested field.
        /// </summary>
        public PayVaultUsePaymentInfoOutput PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments)
        {
            var message = new PayVaultUsePaymentInfoArgs
            {
                provider = provider,
                providerArguments = Converter.Convert( providerArguments )
            };

            var response = Call<PayVaultUsePaymentInfoArgs, PayVaultUsePaymentInfoOutput, PlayerIOError>(184, message);
            return response;
        }

        /// <summary>
        /// onSuccess is passed directly because its type matches the output type. There is no
        /// null-check adapter here.
        /// </summary>
        public void PayVaultUsePaymentInfo(string provider, Dictionary<string, string> providerArguments, Callback<PayVaultUsePaymentInfoOutput> onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PayVaultUsePaymentInfoArgs
            {
                provider = provider,
                providerArguments = Converter.Convert( providerArguments )
            };

            Call<PayVaultUsePaymentInfoArgs, PayVaultUsePaymentInfoOutput, PlayerIOError>(184, message, onSuccess, onError);
        }

        /// <summary>
        /// Sends the key and an unsigned count under method id 200. The output is discarded.
        /// </summary>
        public void PartnerPayTrigger(string key, uint count)
        {
            var message = new PartnerPayTriggerArgs
            {
                key = key,
                count = count
            };

            Call<PartnerPayTriggerArgs, PartnerPayTriggerOutput, PlayerIOError>(200, message);
        }

        /// <summary>
        /// Callback form of PartnerPayTrigger that signals success with no data.
        /// </summary>
        public void PartnerPayTrigger(string key, uint count, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PartnerPayTriggerArgs
            {
                key = key,
                count = count
            };

            Call<PartnerPayTriggerArgs, PartnerPayTriggerOutput, PlayerIOError>(200, message,

                null == onSuccess ? null : new Callback<PartnerPayTriggerOutput>(delegate(PartnerPayTriggerOutput output)
                {
                    onSuccess();
                }),
                onError);
        }

        /// <summary>
        /// Sends only partnerId and discards the output.
        /// </summary>
        public void PartnerPaySetTag(string partnerId)
        {
            var message = new PartnerPaySetTagArgs
            {
                partnerId = partnerId
            };

            Call<PartnerPaySetTagArgs, PartnerPaySetTagOutput, PlayerIOError>(203, message);
        }

        /// <summary>
        /// Callback form of PartnerPaySetTag with a parameterless success callback.
        /// </summary>
        public void PartnerPaySetTag(string partnerId, Callback onSuccess, Callback<PlayerIOError> onError)
        {
            var message = new PartnerPaySetTagArgs
            {
                partnerId = partnerId
            };

            Call<PartnerPaySetTagArgs, PartnerPaySetTagOutput, PlayerIOError>(203, message,

                null == onSuccess ? null : new Callback<PartnerPaySetTagOutput>(delegate(PartnerPaySetTagOutput output)
                {
                    onSuccess();
                }),
                onError);
        }

		/// <summary>
		/// Sends lastVersion under method id 213 and returns the full NotificationsRefreshOutput
		/// without unwrapping it.
		/// </summary>
		public NotificationsRefreshOutput NotificationsRefresh(string lastVersion)
		{
			var message = new NotificationsRefreshArgs
			{
				lastVersion = lastVersion
			};

			var response = Call<NotificationsRefreshArgs, NotificationsRefreshOutput, PlayerIOError>( 213, message );
			return response;
		}
    }
}
