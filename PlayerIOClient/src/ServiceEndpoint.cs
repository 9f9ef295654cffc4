using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
  public abstract partial class ServiceEndpoint {
    /// <summary>
    /// Every wrapper below funnels through this blocking form. The integer picks the server
    /// operation, A is the request body and O is the reply type. E is the exception type this call
    /// is declared to fail with. The blocking and callback overloads of one operation must pass the
    /// same id, or the two would reach different server operations.
    /// </summary>
    public abstract O Call<A,O,E>(int methodId, A args) where A : IClass, new() where O : IClass, new() where E : Exception;
    /// <summary>
    /// This is the callback form of Call. A null success callback is passed straight through, so
    /// each wrapper below checks for null before building an adapter rather than wrapping a null
    /// delegate. The error callback is handed on unchanged, typed by E.
    /// </summary>
    public abstract void Call<A,O,E>(int methodId, A args, Callback<O> success,Callback<E> error) where A : IClass, new() where O : IClass, new() where E : Exception;
    
    public void NotificationsRefresh(string lastVersion,Callback<NotificationsRefreshOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // This operation has only the callback form here; there is no blocking
        // NotificationsRefresh in this class. The lambda adapter looks redundant because it just
        // forwards the result, but it is what the null check guards. Calling onSuccess when it is
        // null would throw inside the callback.
        Call(213, new NotificationsRefreshInput(){LastVersion = lastVersion},onSuccess == null ? null : new Callback<NotificationsRefreshOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Endpoint for registering (or updating) notification endpoints.
    /// </summary>
    public NotificationsRegisterEndpointsOutput NotificationsRegisterEndpoints(string lastVersion,List<NotificationEndpoint> endpoints)
    {
        // The whole reply object is returned. Callers read whatever fields it carries.
        NotificationsRegisterEndpointsOutput output = Call<NotificationsRegisterEndpointsInput,NotificationsRegisterEndpointsOutput,PlayerIOError>(216, new NotificationsRegisterEndpointsInput(){LastVersion = lastVersion,Endpoints = endpoints});
        return output;
    }
    
    /// <summary>
    /// Endpoint for registering (or updating) notification endpoints.
    /// </summary>
    public void NotificationsRegisterEndpoints(string lastVersion,List<NotificationEndpoint> endpoints,Callback<NotificationsRegisterEndpointsOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter forwards the reply unchanged, and only exists when onSuccess is not null.
        Call(216, new NotificationsRegisterEndpointsInput(){LastVersion = lastVersion,Endpoints = endpoints},onSuccess == null ? null : new Callback<NotificationsRegisterEndpointsOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Endpoint for sending notifications.
    /// </summary>
    public void NotificationsSend(List<Notification> notifications)
    {
        // The reply is assigned but never read, so this overload returns nothing. It still blocks
        // until Call returns, and any failure raised by Call surfaces to the caller.
        NotificationsSendOutput output = Call<NotificationsSendInput,NotificationsSendOutput,PlayerIOError>(219, new NotificationsSendInput(){Notifications = notifications});
    }
    
    /// <summary>
    /// Endpoint for sending notifications.
    /// </summary>
    public void NotificationsSend(List<Notification> notifications,Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The output carries nothing the caller needs, so the adapter drops it and invokes the
        // parameterless success callback.
        Call(219, new NotificationsSendInput(){Notifications = notifications},onSuccess == null ? null : new Callback<NotificationsSendOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Endpoint for enabling/disabling notification endpoint.
    /// </summary>
    public NotificationsToggleEndpointsOutput NotificationsToggleEndpoints(string lastVersion,List<NotificationEndpointTypeAndToken> endpoints, bool enabled)
    {
        // The enabled flag applies to every endpoint in the list in one request.
        NotificationsToggleEndpointsOutput output = Call<NotificationsToggleEndpointsInput,NotificationsToggleEndpointsOutput,PlayerIOError>(222, new NotificationsToggleEndpointsInput(){LastVersion = lastVersion,Endpoints = endpoints,Enabled = enabled});
        return output;
    }
    
    /// <summary>
    /// Endpoint for enabling/disabling notification endpoint.
    /// </summary>
    public void NotificationsToggleEndpoints(string lastVersion,List<NotificationEndpointTypeAndToken> endpoints, bool enabled,Callback<NotificationsToggleEndpointsOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The enabled flag and endpoint list are sent exactly as in the blocking overload.
        Call(222, new NotificationsToggleEndpointsInput(){LastVersion = lastVersion,Endpoints = endpoints,Enabled = enabled},onSuccess == null ? null : new Callback<NotificationsToggleEndpointsOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Endpoint for deleting notification endpoint.
    /// </summary>
    public NotificationsDeleteEndpointsOutput NotificationsDeleteEndpoints(string lastVersion,List<NotificationEndpointTypeAndToken> endpoints)
    {
        // All listed endpoints are sent in a single delete request under id 225.
        NotificationsDeleteEndpointsOutput output = Call<NotificationsDeleteEndpointsInput,NotificationsDeleteEndpointsOutput,PlayerIOError>(225, new NotificationsDeleteEndpointsInput(){LastVersion = lastVersion,Endpoints = endpoints});
        return output;
    }
    
    /// <summary>
    /// Endpoint for deleting notification endpoint.
    /// </summary>
    public void NotificationsDeleteEndpoints(string lastVersion,List<NotificationEndpointTypeAndToken> endpoints,Callback<NotificationsDeleteEndpointsOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form uses the same id 225 as the blocking delete.
        Call(225, new NotificationsDeleteEndpointsInput(){LastVersion = lastVersion,Endpoints = endpoints},onSuccess == null ? null : new Callback<NotificationsDeleteEndpointsOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Sends a GameRequest to the specified users
    /// </summary>
    public void GameRequestsSend(string requestType,Dictionary<string,string> requestData,List<string> requestRecipients)
    {
        // The request data dictionary is turned into a JSON value by Json.Convert before it is
        // placed on the input, rather than being sent as a dictionary.
        GameRequestsSendOutput output = Call<GameRequestsSendInput,GameRequestsSendOutput,PlayerIOError>(241, new GameRequestsSendInput(){RequestType = requestType,RequestData = Json.Convert(requestData),RequestRecipients = requestRecipients});
    }
    
    /// <summary>
    /// Sends a GameRequest to the specified users
    /// </summary>
    public void GameRequestsSend(string requestType,Dictionary<string,string> requestData,List<string> requestRecipients,Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The dictionary goes through the same Json.Convert step as the blocking overload, so both
        // forms send the request data in the same shape.
        Call(241, new GameRequestsSendInput(){RequestType = requestType,RequestData = Json.Convert(requestData),RequestRecipients = requestRecipients},onSuccess == null ? null : new Callback<GameRequestsSendOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Updates the followng game requests that this player is allowed to interact with
    /// </summary>
    public GameRequestsRefreshOutput GameRequestsRefresh(List<string> playCodes)
    {
        // Play codes are forwarded as given; an empty or null list is not checked here.
        GameRequestsRefreshOutput output = Call<GameRequestsRefreshInput,GameRequestsRefreshOutput,PlayerIOError>(244, new GameRequestsRefreshInput(){PlayCodes = playCodes});
        return output;
    }
    
    /// <summary>
    /// Updates the followng game requests that this player is allowed to interact with
    /// </summary>
    public void GameRequestsRefresh(List<string> playCodes,Callback<GameRequestsRefreshOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter forwards the whole reply.
        Call(244, new GameRequestsRefreshInput(){PlayCodes = playCodes},onSuccess == null ? null : new Callback<GameRequestsRefreshOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Deletes game requests. User must have current play code for all requests in order to delete them
    /// </summary>
    public GameRequestsDeleteOutput GameRequestsDelete(List<string> requestIds)
    {
        // The whole id list goes in one request, with no client-side check on it.
        GameRequestsDeleteOutput output = Call<GameRequestsDeleteInput,GameRequestsDeleteOutput,PlayerIOError>(247, new GameRequestsDeleteInput(){RequestIds = requestIds});
        return output;
    }
    
    /// <summary>
    /// Deletes game requests. User must have current play code for all requests in order to delete them
    /// </summary>
    public void GameRequestsDelete(List<string> requestIds,Callback<GameRequestsDeleteOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form uses the same id 247 as the blocking overload.
        Call(247, new GameRequestsDeleteInput(){RequestIds = requestIds},onSuccess == null ? null : new Callback<GameRequestsDeleteOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Refresh the list of achievements.
    /// </summary>
    public AchievementsRefreshOutput AchievementsRefresh(string lastVersion)
    {
        // The last version is forwarded as given, and the whole reply is returned.
        AchievementsRefreshOutput output = Call<AchievementsRefreshInput,AchievementsRefreshOutput,PlayerIOError>(271, new AchievementsRefreshInput(){LastVersion = lastVersion});
        return output;
    }
    
    /// <summary>
    /// Refresh the list of achievements.
    /// </summary>
    public void AchievementsRefresh(string lastVersion,Callback<AchievementsRefreshOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter forwards the whole reply.
        Call(271, new AchievementsRefreshInput(){LastVersion = lastVersion},onSuccess == null ? null : new Callback<AchievementsRefreshOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Load achievement progress for players.
    /// If anonymous it returns only this player's achievement progress.
    /// If logged in user it can load all of the specified players progress, or if userIds is not set all players within current games achievements progress.
    /// </summary>
    public List<AchievementProgress> AchievementsLoad(List<string> userIds)
    {
        AchievementLoadOutput output = Call<AchievementLoadInput,AchievementLoadOutput,PlayerIOError>(274, new AchievementLoadInput(){UserIds = userIds});
        // The caller gets only the progress list, not the reply object. Any other fields in the
        // reply are dropped here.
        return output.AchievementProgresses;
    }
    
    /// <summary>
    /// Load achievement progress for players.
    /// If anonymous it returns only this player's achievement progress.
    /// If logged in user it can load all of the specified players progress, or if userIds is not set all players within current games achievements progress.
    /// </summary>
    public void AchievementsLoad(List<string> userIds,Callback<List<AchievementProgress>> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter unwraps the progress list before calling back, so the callback's type
        // differs from the reply type passed to Call.
        Call(274, new AchievementLoadInput(){UserIds = userIds},onSuccess == null ? null : new Callback<AchievementLoadOutput>(
        (result)=>{onSuccess(result.AchievementProgresses);}), onError);
    }
    
    /// <summary>
    /// Set the progress for an achievement.
    /// Returns true if this achievement was completed by the set call.
    /// Only relevant for progressing achievements where the target can be updated by each call to add.
    /// </summary>
    public AchievementsProgressSetOutput AchievementsProgressSet(string achievementId,int progress)
    {
        // The progress value is sent as an absolute value. Compare this with the delta sent by id
        // 280.
        AchievementsProgressSetOutput output = Call<AchievementsProgressSetInput,AchievementsProgressSetOutput,PlayerIOError>(277, new AchievementsProgressSetInput(){AchievementId = achievementId,Progress = progress});
        return output;
    }
    
    /// <summary>
    /// Set the progress for an achievement.
    /// Returns true if this achievement was completed by the set call.
    /// Only relevant for progressing achievements where the target can be updated by each call to add.
    /// </summary>
    public void AchievementsProgressSet(string achievementId,int progress,Callback<AchievementsProgressSetOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form uses id 277, the same as the blocking set.
        Call(277, new AchievementsProgressSetInput(){AchievementId = achievementId,Progress = progress},onSuccess == null ? null : new Callback<AchievementsProgressSetOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Add progress to an achievement.
    /// Returns true if this achievement was completed by the add call.
    /// Only relevant for progressing achievements where the progress target can be updated by each add call.
    /// </summary>
    public AchievementsProgressAddOutput AchievementsProgressAdd(string achievementId,int progressDelta)
    {
        // ProgressDelta is an int added on the server. A negative value is not rejected here.
        AchievementsProgressAddOutput output = Call<AchievementsProgressAddInput,AchievementsProgressAddOutput,PlayerIOError>(280, new AchievementsProgressAddInput(){AchievementId = achievementId,ProgressDelta = progressDelta});
        return output;
    }
    
    /// <summary>
    /// Add progress to an achievement.
    /// Returns true if this achievement was completed by the add call.
    /// Only relevant for progressing achievements where the progress target can be updated by each add call.
    /// </summary>
    public void AchievementsProgressAdd(string achievementId,int progressDelta,Callback<AchievementsProgressAddOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form uses id 280, the same as the blocking add.
        Call(280, new AchievementsProgressAddInput(){AchievementId = achievementId,ProgressDelta = progressDelta},onSuccess == null ? null : new Callback<AchievementsProgressAddOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Set the progress of an achievement, but only if new progress is higher than previous progress.
    /// Returns true if this achievement was completed by the max call.
    /// Only relevant for progressing achievements where the progress target can be updated by each max call.
    /// </summary>
    public AchievementsProgressMaxOutput AchievementsProgressMax(string achievementId,int progress)
    {
        // Only the progress value is sent; any comparison with stored progress happens on the
        // server.
        AchievementsProgressMaxOutput output = Call<AchievementsProgressMaxInput,AchievementsProgressMaxOutput,PlayerIOError>(283, new AchievementsProgressMaxInput(){AchievementId = achievementId,Progress = progress});
        return output;
    }
    
    /// <summary>
    /// Set the progress of an achievement, but only if new progress is higher than previous progress.
    /// Returns true if this achievement was completed by the max call.
    /// Only relevant for progressing achievements where the progress target can be updated by each max call.
    /// </summary>
    public void AchievementsProgressMax(string achievementId,int progress,Callback<AchievementsProgressMaxOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form uses id 283, the same as the blocking max.
        Call(283, new AchievementsProgressMaxInput(){AchievementId = achievementId,Progress = progress},onSuccess == null ? null : new Callback<AchievementsProgressMaxOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Complete an achievement.
    /// Achievements must be registered in the developer admin and will only be player visible when complete.
    /// </summary>
    public AchievementsProgressCompleteOutput AchievementsProgressComplete(string achievementId)
    {
        // Only the achievement id is sent; no progress value goes with it.
        AchievementsProgressCompleteOutput output = Call<AchievementsProgressCompleteInput,AchievementsProgressCompleteOutput,PlayerIOError>(286, new AchievementsProgressCompleteInput(){AchievementId = achievementId});
        return output;
    }
    
    /// <summary>
    /// Complete an achievement.
    /// Achievements must be registered in the developer admin and will only be player visible when complete.
    /// </summary>
    public void AchievementsProgressComplete(string achievementId,Callback<AchievementsProgressCompleteOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form uses id 286, the same as the blocking complete.
        Call(286, new AchievementsProgressCompleteInput(){AchievementId = achievementId},onSuccess == null ? null : new Callback<AchievementsProgressCompleteOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Endpoint for (re)loading the player insight object for the client.
    /// Normally only needed if the client uses e.g. more than one connection to PlayerIO.
    /// </summary>
    public PlayerInsightState PlayerInsightRefresh()
    {
        PlayerInsightRefreshOutput output = Call<PlayerInsightRefreshInput,PlayerInsightRefreshOutput,PlayerIOError>(301, new PlayerInsightRefreshInput());
        // Only the new insight state is handed back; the surrounding reply object is not exposed.
        return output.NewPlayerInsightState;
    }
    
    /// <summary>
    /// Endpoint for (re)loading the player insight object for the client.
    /// Normally only needed if the client uses e.g. more than one connection to PlayerIO.
    /// </summary>
    public void PlayerInsightRefresh(Callback<PlayerInsightState> onSuccess,Callback<PlayerIOError> onError)
    {
        Call(301, new PlayerInsightRefreshInput(),onSuccess == null ? null : new Callback<PlayerInsightRefreshOutput>(
        (result)=>{onSuccess(result.NewPlayerInsightState);}), onError);
    }
    
    /// <summary>
    /// Endpoint for updating this players segments in PlayerInsight.
    /// </summary>
    public PlayerInsightState PlayerInsightSetSegments(List<string> segments)
    {
        PlayerInsightSetSegmentsOutput output = Call<PlayerInsightSetSegmentsInput,PlayerInsightSetSegmentsOutput,PlayerIOError>(304, new PlayerInsightSetSegmentsInput(){Segments = segments});
        // As with refresh, only the updated state is returned to the caller.
        return output.NewPlayerInsightState;
    }
    
    /// <summary>
    /// Endpoint for updating this players segments in PlayerInsight.
    /// </summary>
    public void PlayerInsightSetSegments(List<string> segments,Callback<PlayerInsightState> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter unwraps the new state, matching the blocking overload.
        Call(304, new PlayerInsightSetSegmentsInput(){Segments = segments},onSuccess == null ? null : new Callback<PlayerInsightSetSegmentsOutput>(
        (result)=>{onSuccess(result.NewPlayerInsightState);}), onError);
    }
    
    /// <summary>
    /// Endpoint for tracking when a new player was invited to the game.
    /// </summary>
    public void PlayerInsightTrackInvitedBy(string invitingUserId,string invitationChannel)
    {
        // The reply is discarded; completion without an exception is the only success signal.
        PlayerInsightTrackInvitedByOutput output = Call<PlayerInsightTrackInvitedByInput,PlayerInsightTrackInvitedByOutput,PlayerIOError>(307, new PlayerInsightTrackInvitedByInput(){InvitingUserId = invitingUserId,InvitationChannel = invitationChannel});
    }
    
    /// <summary>
    /// Endpoint for tracking when a new player was invited to the game.
    /// </summary>
    public void PlayerInsightTrackInvitedBy(string invitingUserId,string invitationChannel,Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The reply is dropped and the parameterless callback is invoked.
        Call(307, new PlayerInsightTrackInvitedByInput(){InvitingUserId = invitingUserId,InvitationChannel = invitationChannel},onSuccess == null ? null : new Callback<PlayerInsightTrackInvitedByOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Endpoint for tracking generic events that are not tied to a specific player. Events from this endpoint will go to the team channel.
    /// ok should be set to true to indicate that the operation succeeded. An optional message can also be included that could be e.g. an error string.
    /// If no value is sent for ok then a default of true will be assumed. If no message is sent for the message then null will be sent to the metrics. 
    /// </summary>
    public void PlayerInsightTrackEvents(List<MetricsEvent> events)
    {
        // The reply is discarded. A null or empty events list is passed on as given, with no check
        // in this method.
        PlayerInsightTrackEventsOutput output = Call<PlayerInsightTrackEventsInput,PlayerInsightTrackEventsOutput,PlayerIOError>(311, new PlayerInsightTrackEventsInput(){Events = events});
    }
    
    /// <summary>
    /// Endpoint for tracking generic events that are not tied to a specific player. Events from this endpoint will go to the team channel.
    /// ok should be set to true to indicate that the operation succeeded. An optional message can also be included that could be e.g. an error string.
    /// If no value is sent for ok then a default of true will be assumed. If no message is sent for the message then null will be sent to the metrics. 
    /// </summary>
    public void PlayerInsightTrackEvents(List<MetricsEvent> events,Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The reply is dropped and the parameterless callback is invoked.
        Call(311, new PlayerInsightTrackEventsInput(){Events = events},onSuccess == null ? null : new Callback<PlayerInsightTrackEventsOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Endpoint for tracking an external payment for the client.
    /// Currency must be ISO 4217 and amount is cents.
    /// </summary>
    public void PlayerInsightTrackExternalPayment(string currency,int amount)
    {
        // Amount is an int count of cents. For example, 4.99 in the given currency is sent as 499.
        PlayerInsightTrackExternalPaymentOutput output = Call<PlayerInsightTrackExternalPaymentInput,PlayerInsightTrackExternalPaymentOutput,PlayerIOError>(314, new PlayerInsightTrackExternalPaymentInput(){Currency = currency,Amount = amount});
    }
    
    /// <summary>
    /// Endpoint for tracking an external payment for the client.
    /// Currency must be ISO 4217 and amount is cents.
    /// </summary>
    public void PlayerInsightTrackExternalPayment(string currency,int amount,Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The amount is in cents here too, sent under the same id 314.
        Call(314, new PlayerInsightTrackExternalPaymentInput(){Currency = currency,Amount = amount},onSuccess == null ? null : new Callback<PlayerInsightTrackExternalPaymentOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Endpoint for updating the current PlayerInsight client session for the client.
    /// </summary>
    public void PlayerInsightSessionKeepAlive()
    {
        // The reply is unused. A caller wanting to keep the session alive has to call this itself;
        // nothing here repeats it.
        PlayerInsightSessionKeepAliveOutput output = Call<PlayerInsightSessionKeepAliveInput,PlayerInsightSessionKeepAliveOutput,PlayerIOError>(317, new PlayerInsightSessionKeepAliveInput());
    }
    
    /// <summary>
    /// Endpoint for updating the current PlayerInsight client session for the client.
    /// </summary>
    public void PlayerInsightSessionKeepAlive(Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The reply is dropped and the parameterless callback is invoked.
        Call(317, new PlayerInsightSessionKeepAliveInput(),onSuccess == null ? null : new Callback<PlayerInsightSessionKeepAliveOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Endpoint for tracking that the PlayerInsight client session for the client has stopped.
    /// </summary>
    public void PlayerInsightSessionStop()
    {
        // The reply is unused; the method blocks until the stop request completes or fails.
        PlayerInsightSessionStopOutput output = Call<PlayerInsightSessionStopInput,PlayerInsightSessionStopOutput,PlayerIOError>(320, new PlayerInsightSessionStopInput());
    }
    
    /// <summary>
    /// Endpoint for tracking that the PlayerInsight client session for the client has stopped.
    /// </summary>
    public void PlayerInsightSessionStop(Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The reply is dropped and the parameterless callback is invoked.
        Call(320, new PlayerInsightSessionStopInput(),onSuccess == null ? null : new Callback<PlayerInsightSessionStopOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Used to load the speccific users OneScore.
    /// if userIds is empty will return the entire OneScore table.
    /// </summary>
    public List<OneScore> OneScoreLoad(List<string> userIds)
    {
        OneScoreLoadOutput output = Call<OneScoreLoadInput,OneScoreLoadOutput,PlayerIOError>(351, new OneScoreLoadInput(){UserIds = userIds});
        // Only the score list from the reply is returned.
        return output.Scores;
    }
    
    /// <summary>
    /// Used to load the speccific users OneScore.
    /// if userIds is empty will return the entire OneScore table.
    /// </summary>
    public void OneScoreLoad(List<string> userIds,Callback<List<OneScore>> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter hands back only the score list.
        Call(351, new OneScoreLoadInput(){UserIds = userIds},onSuccess == null ? null : new Callback<OneScoreLoadOutput>(
        (result)=>{onSuccess(result.Scores);}), onError);
    }
    
    /// <summary>
    /// Used to set the clients OneScore to the given value.
    /// Anonymous users cannot set their OneScore.
    /// Returns the new OneScore.
    /// </summary>
    public OneScore OneScoreSet(int score)
    {
        OneScoreOutput output = Call<OneScoreInput,OneScoreOutput,PlayerIOError>(354, new OneScoreInput(){Score = score});
        // Only the revised score is returned, not the raw reply.
        return output.RevisedOneScore;
    }
    
    /// <summary>
    /// Used to set the clients OneScore to the given value.
    /// Anonymous users cannot set their OneScore.
    /// Returns the new OneScore.
    /// </summary>
    public void OneScoreSet(int score,Callback<OneScore> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter hands back only the revised score.
        Call(354, new OneScoreInput(){Score = score},onSuccess == null ? null : new Callback<OneScoreOutput>(
        (result)=>{onSuccess(result.RevisedOneScore);}), onError);
    }
    
    /// <summary>
    /// Used to add the given score to the clients OneScore.
    /// Anonymous users cannot set their OneScore.
    /// Returns the new OneScore.
    /// </summary>
    public OneScore OneScoreAdd(int score)
    {
        OneScoreAddOutput output = Call<OneScoreAddInput,OneScoreAddOutput,PlayerIOError>(357, new OneScoreAddInput(){Score = score});
        // Only the revised score is returned, which is the total after the added value. For
        // example, a stored 100 with score 25 would give 125 if the server adds as described.
        return output.RevisedOneScore;
    }
    
    /// <summary>
    /// Used to add the given score to the clients OneScore.
    /// Anonymous users cannot set their OneScore.
    /// Returns the new OneScore.
    /// </summary>
    public void OneScoreAdd(int score,Callback<OneScore> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter unwraps the revised score, matching the blocking overload.
        Call(357, new OneScoreAddInput(){Score = score},onSuccess == null ? null : new Callback<OneScoreAddOutput>(
        (result)=>{onSuccess(result.RevisedOneScore);}), onError);
    }
    
    /// <summary>
    /// Used to refresh the clients current OneScore.
    /// Always returns the current value (is updated every 10 minutes).
    /// </summary>
    public OneScore OneScoreRefresh()
    {
        OneScoreRefreshOutput output = Call<OneScoreRefreshInput,OneScoreRefreshOutput,PlayerIOError>(360, new OneScoreRefreshInput());
        // Only the current score object is returned from the reply.
        return output.CurrentOneScore;
    }
    
    /// <summary>
    /// Used to refresh the clients current OneScore.
    /// Always returns the current value (is updated every 10 minutes).
    /// </summary>
    public void OneScoreRefresh(Callback<OneScore> onSuccess,Callback<PlayerIOError> onError)
    {
        // The adapter unwraps the current score.
        Call(360, new OneScoreRefreshInput(),onSuccess == null ? null : new Callback<OneScoreRefreshOutput>(
        (result)=>{onSuccess(result.CurrentOneScore);}), onError);
    }
    
    /// <summary>
    /// Core method that is called by all other simple connect implementations.
    /// </summary>
    public SimpleConnectOutput SimpleConnect(string gameId,string usernameOrEmail,string password,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo)
    {
        // The client info dictionary is converted with Json.Convert. Segments and client API are
        // passed through untouched.
        SimpleConnectOutput output = Call<SimpleConnectInput,SimpleConnectOutput,PlayerIOError>(400, new SimpleConnectInput(){GameId = gameId,UsernameOrEmail = usernameOrEmail,Password = password,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)});
        return output;
    }
    
    /// <summary>
    /// Core method that is called by all other simple connect implementations.
    /// </summary>
    public void SimpleConnect(string gameId,string usernameOrEmail,string password,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo,Callback<SimpleConnectOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form builds the same input as the blocking form. Keep the two field lists
        // in step when adding parameters.
        Call(400, new SimpleConnectInput(){GameId = gameId,UsernameOrEmail = usernameOrEmail,Password = password,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)},onSuccess == null ? null : new Callback<SimpleConnectOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Used by all simpleregister methods
    /// </summary>
    public SimpleRegisterOutput SimpleRegister(string gameId,string username,string password,string email,string captchaKey,string captchaValue,Dictionary<string,string> extraData,string partnerId,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo)
    {
        // Registration is the only call here whose error type is PlayerIORegistrationError rather
        // than PlayerIOError. A caller catching or handling PlayerIOError from this method must
        // account for that, and the callback overload's onError is typed to match.
        SimpleRegisterOutput output = Call<SimpleRegisterInput,SimpleRegisterOutput,PlayerIORegistrationError>(403, new SimpleRegisterInput(){GameId = gameId,Username = username,Password = password,Email = email,CaptchaKey = captchaKey,CaptchaValue = captchaValue,ExtraData = Json.Convert(extraData),PartnerId = partnerId,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)});
        return output;
    }
    
    /// <summary>
    /// Used by all simpleregister methods
    /// </summary>
    public void SimpleRegister(string gameId,string username,string password,string email,string captchaKey,string captchaValue,Dictionary<string,string> extraData,string partnerId,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo,Callback<SimpleRegisterOutput> onSuccess,Callback<PlayerIORegistrationError> onError)
    {
        // The error callback type must stay PlayerIORegistrationError so it lines up with the E
        // used by the blocking overload for id 403.
        Call(403, new SimpleRegisterInput(){GameId = gameId,Username = username,Password = password,Email = email,CaptchaKey = captchaKey,CaptchaValue = captchaValue,ExtraData = Json.Convert(extraData),PartnerId = partnerId,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)},onSuccess == null ? null : new Callback<SimpleRegisterOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Method used by other simple recover password methods
    /// </summary>
    public void SimpleRecoverPassword(string gameId,string usernameOrEmail)
    {
        // The reply is discarded; the method signals success only by returning.
        SimpleRecoverPasswordOutput output = Call<SimpleRecoverPasswordInput,SimpleRecoverPasswordOutput,PlayerIOError>(406, new SimpleRecoverPasswordInput(){GameId = gameId,UsernameOrEmail = usernameOrEmail});
    }
    
    /// <summary>
    /// Method used by other simple recover password methods
    /// </summary>
    public void SimpleRecoverPassword(string gameId,string usernameOrEmail,Callback onSuccess,Callback<PlayerIOError> onError)
    {
        // The parameterless success callback is used because the reply carries nothing passed on.
        Call(406, new SimpleRecoverPasswordInput(){GameId = gameId,UsernameOrEmail = usernameOrEmail},onSuccess == null ? null : new Callback<SimpleRecoverPasswordOutput>(
        (result)=>{onSuccess();}), onError);
    }
    
    /// <summary>
    /// Method used by all SimpleKongregateConnect methods
    /// </summary>
    public KongregateConnectOutput KongregateConnect(string gameId,string userId,string gameAuthToken,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo)
    {
        // The client info dictionary is converted to JSON as in the other connect calls. The auth
        // token is passed through as given.
        KongregateConnectOutput output = Call<KongregateConnectInput,KongregateConnectOutput,PlayerIOError>(412, new KongregateConnectInput(){GameId = gameId,UserId = userId,GameAuthToken = gameAuthToken,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)});
        return output;
    }
    
    /// <summary>
    /// Method used by all SimpleKongregateConnect methods
    /// </summary>
    public void KongregateConnect(string gameId,string userId,string gameAuthToken,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo,Callback<KongregateConnectOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The callback form must keep id 412 and the same input fields as the blocking form.
        Call(412, new KongregateConnectInput(){GameId = gameId,UserId = userId,GameAuthToken = gameAuthToken,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)},onSuccess == null ? null : new Callback<KongregateConnectOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Get a captcha bitmap. This is only needed if you want to make your own captcha view.
    /// </summary>
    public SimpleGetCaptchaOutput SimpleGetCaptcha(string gameId,int width,int height)
    {
        // The width and height ints are forwarded unchecked. Any range limits on them are left to
        // the server.
        SimpleGetCaptchaOutput output = Call<SimpleGetCaptchaInput,SimpleGetCaptchaOutput,PlayerIOError>(415, new SimpleGetCaptchaInput(){GameId = gameId,Width = width,Height = height});
        return output;
    }
    
    /// <summary>
    /// Get a captcha bitmap. This is only needed if you want to make your own captcha view.
    /// </summary>
    public void SimpleGetCaptcha(string gameId,int width,int height,Callback<SimpleGetCaptchaOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // The whole reply object is passed to the callback, as in the blocking form.
        Call(415, new SimpleGetCaptchaInput(){GameId = gameId,Width = width,Height = height},onSuccess == null ? null : new Callback<SimpleGetCaptchaOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Connects to the PlayerIO game associated with the Facebook session for the given access token. A new user is registered the first time a certain Facebook user is connected.
    /// </summary>
    public FacebookOAuthConnectOutput FacebookOAuthConnect(string gameId,string accessToken,string partnerId,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo)
    {
        // The access token and partner id go through as given; only client info is converted.
        FacebookOAuthConnectOutput output = Call<FacebookOAuthConnectInput,FacebookOAuthConnectOutput,PlayerIOError>(418, new FacebookOAuthConnectInput(){GameId = gameId,AccessToken = accessToken,PartnerId = partnerId,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)});
        return output;
    }
    
    /// <summary>
    /// Connects to the PlayerIO game associated with the Facebook session for the given access token. A new user is registered the first time a certain Facebook user is connected.
    /// </summary>
    public void FacebookOAuthConnect(string gameId,string accessToken,string partnerId,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo,Callback<FacebookOAuthConnectOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // This builds the same input as the blocking overload, with client info converted to JSON.
        Call(418, new FacebookOAuthConnectInput(){GameId = gameId,AccessToken = accessToken,PartnerId = partnerId,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)},onSuccess == null ? null : new Callback<FacebookOAuthConnectOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Authenticate using Steamworks SDK's BeginAuthSession. The appId must match the appId you have configured on PlayerIO.
    /// </summary>
    public SteamConnectOutput SteamConnect(string gameId,string steamAppId,string steamSessionTicket,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo)
    {
        // The steam app id and session ticket are passed as strings without any local validation.
        SteamConnectOutput output = Call<SteamConnectInput,SteamConnectOutput,PlayerIOError>(421, new SteamConnectInput(){GameId = gameId,SteamAppId = steamAppId,SteamSessionTicket = steamSessionTicket,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)});
        return output;
    }
    
    /// <summary>
    /// Authenticate using Steamworks SDK's BeginAuthSession. The appId must match the appId you have configured on PlayerIO.
    /// </summary>
    public void SteamConnect(string gameId,string steamAppId,string steamSessionTicket,List<string> playerInsightSegments,string clientAPI,Dictionary<string,string> clientInfo,Callback<SteamConnectOutput> onSuccess,Callback<PlayerIOError> onError)
    {
        // This builds the same input as the blocking overload for id 421.
        Call(421, new SteamConnectInput(){GameId = gameId,SteamAppId = steamAppId,SteamSessionTicket = steamSessionTicket,PlayerInsightSegments = playerInsightSegments,ClientAPI = clientAPI,ClientInfo = Json.Convert(clientInfo)},onSuccess == null ? null : new Callback<SteamConnectOutput>(
        (result)=>{onSuccess(result);}), onError);
    }
    
    /// <summary>
    /// Used by the Unity version of the API to obtain secure login info for the account system.
    /// </summary>
    public Unity3DSecureLogin SimpleUserGetSecureLoginInfo()
    {
        // This operation has only a blocking form and returns the reply object itself. Its request
        // body is empty; no parameters are sent with id 424.
        Unity3DSecureLogin output = Call<Unity3DSecureLoginInput,Unity3DSecureLogin,PlayerIOError>(424, new Unity3DSecureLoginInput());
        return output;
    }
  }
}
