/*
 * Provides the callback delegates, the error codes and the exceptions the client reports.
 * PlayerIOError is both an exception and a Message: it writes and reads itself through a temporary
 * identifier115.identifier140, putting ErrorCode in identifier141 and the text in identifier142,
 * so an error body can be decoded straight into it.
 */
using System;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	public delegate void Callback();
	public delegate void Callback<T>(T value);

	/// <summary>
	/// Deserialize casts the received int without checking it, so a code missing from this list
	/// still arrives, as an unnamed ErrorCode value rather than a failure.
	/// </summary>
	public enum ErrorCode
	{
		GeneralError = 0,
		NetworkIssue = 1,
		AccessDenied = 2,
		OneScoreNotLoaded = 3,
		NotificationsNotLoaded = 4,
		VaultNotLoaded = 5,
		UnknownUser = 6,
		InvalidPassword = 7,
		InvalidRegistrationData = 8,
		InvalidAuth = 9,
		UnknownRoomType = 10,
		UnknownRoom = 11,
		NotEnoughCoins = 12,
		UnknownItem = 13,
		NotLoggedIn = 98,
		UserDenied = 99,
		LoginFailed = 100,
		UnknownCurrency = 202,
		InvalidAmount = 300
	}

	/// <summary>
	/// An error from the backend or the library. A channel may also create it empty and fill it
	/// from an error body (fields 1 code, 2 message, as identifier140) through its Message interface.
	/// </summary>
	public class PlayerIOError : Exception, Internal.Message
	{
		private string message;

		public PlayerIOError() { }

		public PlayerIOError(ErrorCode errorCode, string message)
		{
			ErrorCode = errorCode;
			this.message = message;
		}

		public ErrorCode ErrorCode { get; private set; }

		/// <summary>
		/// Returns the private field, not Exception's own message, so an error made by the empty
		/// constructor and never deserialized has a null Message.
		/// </summary>
		public override string Message { get { return message; } }

		private identifier115.identifier140 Body() { return new identifier115.identifier140 { identifier141 = (int)ErrorCode, identifier142 = message }; }

		int IProtoMessage.CalculateSize(object sizeCacheId) { return Body().CalculateSize(sizeCacheId); }

		void IProtoMessage<Internal.MessageWriter, Internal.MessageReader>.Serialize(Internal.MessageWriter writer, object sizeCacheId) { Body().Serialize((identifier1080)writer, sizeCacheId); }

		void IProtoMessage<Internal.MessageWriter, Internal.MessageReader>.Deserialize(Internal.MessageReader reader)
		{
			var body = new identifier115.identifier140();
			body.Deserialize((identifier1078)reader);
			ErrorCode = (ErrorCode)body.identifier141;
			message = body.identifier142;
		}
	}

	/// <summary>
	/// Uses PlayerIOError's message members unchanged, so one filled from an error body gets only
	/// code and message; the four field errors stay null.
	/// </summary>
	public class PlayerIORegistrationError : PlayerIOError
	{
		public PlayerIORegistrationError() { }

		public PlayerIORegistrationError(ErrorCode errorCode, string message, string usernameError, string passwordError, string emailError, string captchaError) : base(errorCode, message)
		{
			UsernameError = usernameError;
			PasswordError = passwordError;
			EmailError = emailError;
			CaptchaError = captchaError;
		}

		public string UsernameError { get; private set; }
		public string PasswordError { get; private set; }
		public string EmailError { get; private set; }
		public string CaptchaError { get; private set; }
	}
}
