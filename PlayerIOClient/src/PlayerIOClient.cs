using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOClientChannel
	{
		/// <summary>
		/// Achievements of a single entry in a batch result.
		/// </summary>
		public partial class UserAchievements : ProtocolBuffer.IBuilder
		{
			/// <summary>
			/// The size is cached per sizeCacheId, compared by reference. A caller must pass a new
			/// id for each serialization pass, or a change to UserId or Achievements after the
			/// first call is not counted and the length prefix written by the parent goes stale.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (UserId != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetStringSize(UserId);
				// Null entries are skipped here. Serialize must skip the same entries, or the
				// computed length and the written bytes disagree.
				if (Achievements != null && Achievements.Count > 0) {
					foreach (Achievement achievement in Achievements) {
						if (achievement != null)
							__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetMessageSize(achievement, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}

		/// <summary>
		/// Caller for the GetProgressForUsers call.
		/// </summary>
		public abstract class GetProgressForUsersCaller<T> {
			public global::PlayerIOClient.Internal.PlayerIOClientChannel Channel;
			private Callback<T> onSuccess;
			
			//User Input
			public global::System.Collections.Generic.List<string> UserIds;
			
			//User Conversion
			/// <summary>
			/// User-implemented conversion from <see cref="GetProgressForUsersOutput"/> to the return
			/// type of the call.
			/// </summary>
			/// <param name="output">The output object to convert.</param>
			/// <returns>The result of converting the output mssage.</returns>
			public abstract T Convert(GetProgressForUsersOutput output);

			/// <summary>
			/// Sends this GetProgressForUsers call request and synchonously waits for the response.
			/// </summary>
			/// <returns>The return value of the call, as converted by the user's implementation.</returns>
			public T Call() {
				// The method number here must match the one in CallAsync, since both must reach
				// the same service method. Call does not check or set inUse, so synchronous calls
				// can be repeated on one instance.
				return this.Convert(this.Channel.Call<GetProgressForUsersRequest, GetProgressForUsersOutput, PlayerIOError>(
				           274, new GetProgressForUsersRequest {
					UserIds = UserIds
				}));
			}

			/// <summary>
			/// Sends this GetProgressForUsers call request and invokes the provided callback when the
			/// response is available.
			/// </summary>
			/// <param name="onSuccess">Action to invoke when the response is available.</param>
			/// <param name="onError">Action to invoke if there is a PlayerIO error.</param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Nothing in this class clears inUse, so each instance accepts a single CallAsync.
				// A second CallAsync throws even after the first has finished.
				if (!inUse) {
					inUse = true;
					// onSuccess is stored before the request is sent, so Success can read it
					// whenever the response arrives.
					this.onSuccess = onSuccess;
					Channel.Call<GetProgressForUsersRequest, GetProgressForUsersOutput, PlayerIOError>(274, new GetProgressForUsersRequest {
						UserIds = UserIds
					}, Success, onError);
				}
				else {
					throw new Exception("Caller already in use");
				}
			}
		
			/// <summary>
			/// Convert always runs on a successful response, even when no success callback was
			/// given. An exception from Convert is raised here, not passed to onError.
			/// </summary>
			private void Success(GetProgressForUsersOutput output) {
				T converted = this.Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		
		
			/// <summary>
			/// Set by CallAsync and read only there.
			/// </summary>
			private bool inUse = false;
		}
		
		/// <summary>
		/// Request Object for SetOneAchievementProgress.
		/// </summary>
		public class SetOneAchievementProgressRequest : ProtocolBuffer.IBuilder
		{
			private string _achievementId;
			private int _progress;
			/// <summary>
			/// Id for the Achievement to set progress for.
			/// </summary>
			public string AchievementId {
				get { return _achievementId; }
				set { _achievementId = value; }
			}
			/// <summary>
			/// New progress for the given achievement.
			/// </summary>
			public int Progress {
				get { return _progress; }
				set { _progress = value; }
			}

			/// <summary>
			/// Default values are left off the wire. A null id or a Progress of 0 writes nothing,
			/// so a receiver reads 0 for a progress that was never sent. The write conditions must
			/// match CalculateSize exactly.
			/// </summary>
			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (AchievementId != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				// Setting progress to 0 therefore sends no progress field at all.
				if (Progress != 0) {
					writer.WriteTag(2, ProtocolBuffer.FieldType.Varint);
					writer.WriteInt32(Progress);
				}
			}

			/// <summary>
			/// Reads fields until the reader reports no more headers. Fields may arrive in any
			/// order, and a repeated field overwrites the earlier value.
			/// </summary>
			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							// A known field number with the wrong wire type is rejected with an
							// exception, not skipped.
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								AchievementId = reader.ReadString();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "AchievementId");
							break;
						case 2:
							if (field_type == ProtocolBuffer.FieldType.Varint)
								Progress = reader.ReadInt32();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(2, "Progress");
							break;
						default:
							// Unknown field numbers are skipped, so newer senders can add fields
							// without breaking this reader.
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				// The cached size is only valid while the message is left unchanged for the same
				// sizeCacheId.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (AchievementId != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetStringSize(AchievementId);
				// This mirrors the zero check in Serialize. If the two disagree, the enclosing
				// length prefix is wrong.
				if (Progress != 0)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetInt32Size(Progress);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}
	
		/// <summary>
		/// Response Object for SetOneAchievementProgress.
		/// </summary>
		public class SetOneAchievementProgressOutput : ProtocolBuffer.IBuilder
		{
			private Achievement _achievement;
			private bool _completedNow;
			/// <summary>
			/// The achievement receiving progress.
			/// </summary>
			public Achievement Achievement {
				get { return _achievement; }
				set { _achievement = value; }
			}
			/// <summary>
			/// Is the Achievement now completed?
			/// </summary>
			public bool CompletedNow {
				get { return _completedNow; }
				set { _completedNow = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (Achievement != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				// Only true is written, which keeps the size and the bytes consistent with the
				// check in CalculateSize.
				if (CompletedNow) {
					writer.WriteTag(2, ProtocolBuffer.FieldType.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								Achievement = reader.ReadMessage<Achievement>(new Achievement());
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "Achievement");
							break;
						case 2:
							if (field_type == ProtocolBuffer.FieldType.Varint)
								CompletedNow = reader.ReadBool();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(2, "CompletedNow");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				// Same reference-identity cache rule as the other messages. The nested Achievement
				// is sized with the same id.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (Achievement != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
				if (CompletedNow)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetBoolSize(CompletedNow);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}

		/// <summary>
		/// Caller for the SetOneAchievementProgress call.
		/// </summary>
		public abstract class SetOneAchievementProgressCaller<T> {
			public global::PlayerIOClient.Internal.PlayerIOClientChannel Channel;
			private Callback<T> onSuccess;
			
			//User Input
			public string AchievementId;
			public int Progress;
			
			//User Conversion
			/// <summary>
			/// User-implemented conversion from <see cref="SetOneAchievementProgressOutput"/> to the return
			/// type of the call.
			/// </summary>
			/// <param name="output">The output object to convert.</param>
			/// <returns>The result of converting the output mssage.</returns>
			public abstract T Convert(SetOneAchievementProgressOutput output);

			/// <summary>
			/// Sends this SetOneAchievementProgress call request and synchonously waits for the response.
			/// </summary>
			/// <returns>The return value of the call, as converted by the user's implementation.</returns>
			public T Call() {
				// The method number here must match the one in CallAsync.
				return this.Convert(this.Channel.Call<SetOneAchievementProgressRequest, SetOneAchievementProgressOutput, PlayerIOError>(
				           277, new SetOneAchievementProgressRequest {
					AchievementId = AchievementId,
					Progress = Progress
				}));
			}

			/// <summary>
			/// Sends this SetOneAchievementProgress call request and invokes the provided callback when the
			/// response is available.
			/// </summary>
			/// <param name="onSuccess">Action to invoke when the response is available.</param>
			/// <param name="onError">Action to invoke if there is a PlayerIO error.</param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// inUse stays set after the first asynchronous call, so one instance serves one
				// CallAsync only.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<SetOneAchievementProgressRequest, SetOneAchievementProgressOutput, PlayerIOError>(277, new SetOneAchievementProgressRequest {
						AchievementId = AchievementId,
						Progress = Progress
					}, Success, onError);
				}
				else {
					throw new Exception("Caller already in use");
				}
			}
		
			private void Success(SetOneAchievementProgressOutput output) {
				T converted = this.Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		
		
			private bool inUse = false;
		}
		
		/// <summary>
		/// Request Object for IncrementOneAchievementProgress.
		/// </summary>
		public class IncrementOneAchievementProgressRequest : ProtocolBuffer.IBuilder
		{
			private string _achievementId;
			private int _progressDelta;
			/// <summary>
			/// Id for the Achievement to increment progress for.
			/// </summary>
			public string AchievementId {
				get { return _achievementId; }
				set { _achievementId = value; }
			}
			/// <summary>
			/// Progress delta to increment the achievement progress with.
			/// </summary>
			public int ProgressDelta {
				get { return _progressDelta; }
				set { _progressDelta = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (AchievementId != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				// A zero delta is omitted, so the receiver sees the same thing as a request with
				// no delta field.
				if (ProgressDelta != 0) {
					writer.WriteTag(2, ProtocolBuffer.FieldType.Varint);
					writer.WriteInt32(ProgressDelta);
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								AchievementId = reader.ReadString();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "AchievementId");
							break;
						case 2:
							if (field_type == ProtocolBuffer.FieldType.Varint)
								ProgressDelta = reader.ReadInt32();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(2, "ProgressDelta");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			/// <summary>
			/// The zero check mirrors Serialize. Keep the two in step.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (AchievementId != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetStringSize(AchievementId);
				if (ProgressDelta != 0)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetInt32Size(ProgressDelta);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}
	
		/// <summary>
		/// Response Object for IncrementOneAchievementProgress.
		/// </summary>
		public class IncrementOneAchievementProgressOutput : ProtocolBuffer.IBuilder
		{
			private Achievement _achievement;
			private bool _completedNow;
			/// <summary>
			/// The achievement receiving progress.
			/// </summary>
			public Achievement Achievement {
				get { return _achievement; }
				set { _achievement = value; }
			}
			/// <summary>
			/// Is the Achievement now completed?
			/// </summary>
			public bool CompletedNow {
				get { return _completedNow; }
				set { _completedNow = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (Achievement != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					writer.WriteTag(2, ProtocolBuffer.FieldType.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								Achievement = reader.ReadMessage<Achievement>(new Achievement());
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "Achievement");
							break;
						case 2:
							if (field_type == ProtocolBuffer.FieldType.Varint)
								CompletedNow = reader.ReadBool();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(2, "CompletedNow");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (Achievement != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
				if (CompletedNow)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetBoolSize(CompletedNow);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}

		/// <summary>
		/// Caller for the IncrementOneAchievementProgress call.
		/// </summary>
		public abstract class IncrementOneAchievementProgressCaller<T> {
			public global::PlayerIOClient.Internal.PlayerIOClientChannel Channel;
			private Callback<T> onSuccess;
			
			//User Input
			public string AchievementId;
			public int ProgressDelta;
			
			//User Conversion
			/// <summary>
			/// User-implemented conversion from <see cref="IncrementOneAchievementProgressOutput"/> to the return
			/// type of the call.
			/// </summary>
			/// <param name="output">The output object to convert.</param>
			/// <returns>The result of converting the output mssage.</returns>
			public abstract T Convert(IncrementOneAchievementProgressOutput output);

			/// <summary>
			/// Sends this IncrementOneAchievementProgress call request and synchonously waits for the response.
			/// </summary>
			/// <returns>The return value of the call, as converted by the user's implementation.</returns>
			public T Call() {
				// The method number here must match the one in CallAsync.
				return this.Convert(this.Channel.Call<IncrementOneAchievementProgressRequest, IncrementOneAchievementProgressOutput, PlayerIOError>(
				           280, new IncrementOneAchievementProgressRequest {
					AchievementId = AchievementId,
					ProgressDelta = ProgressDelta
				}));
			}

			/// <summary>
			/// Sends this IncrementOneAchievementProgress call request and invokes the provided callback when the
			/// response is available.
			/// </summary>
			/// <param name="onSuccess">Action to invoke when the response is available.</param>
			/// <param name="onError">Action to invoke if there is a PlayerIO error.</param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// The single-use rule applies here as well: the flag is never reset.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<IncrementOneAchievementProgressRequest, IncrementOneAchievementProgressOutput, PlayerIOError>(280, new IncrementOneAchievementProgressRequest {
						AchievementId = AchievementId,
						ProgressDelta = ProgressDelta
					}, Success, onError);
				}
				else {
					throw new Exception("Caller already in use");
				}
			}
		
			private void Success(IncrementOneAchievementProgressOutput output) {
				T converted = this.Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		
		
			private bool inUse = false;
		}
		
		/// <summary>
		/// Request Object for CompleteOneAchievement.
		/// </summary>
		public class CompleteOneAchievementRequest : ProtocolBuffer.IBuilder
		{
			private string _achievementId;
			private int _progress;
			/// <summary>
			/// Id of achievement to set to complete.
			/// </summary>
			public string AchievementId {
				get { return _achievementId; }
				set { _achievementId = value; }
			}
			/// <summary>
			/// Progress for the given achievement.
			/// </summary>
			public int Progress {
				get { return _progress; }
				set { _progress = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (AchievementId != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				// Omitted when 0, like the other int fields.
				if (Progress != 0) {
					writer.WriteTag(2, ProtocolBuffer.FieldType.Varint);
					writer.WriteInt32(Progress);
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								AchievementId = reader.ReadString();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "AchievementId");
							break;
						case 2:
							if (field_type == ProtocolBuffer.FieldType.Varint)
								Progress = reader.ReadInt32();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(2, "Progress");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (AchievementId != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetStringSize(AchievementId);
				if (Progress != 0)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetInt32Size(Progress);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}
	
		/// <summary>
		/// Response Object for CompleteOneAchievement.
		/// </summary>
		public class CompleteOneAchievementOutput : ProtocolBuffer.IBuilder
		{
			private Achievement _achievement;
			private bool _completedNow;
			/// <summary>
			/// The achievement receiving progress.
			/// </summary>
			public Achievement Achievement {
				get { return _achievement; }
				set { _achievement = value; }
			}
			/// <summary>
			/// Is the Achievement now completed?
			/// </summary>
			public bool CompletedNow {
				get { return _completedNow; }
				set { _completedNow = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (Achievement != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					writer.WriteTag(2, ProtocolBuffer.FieldType.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								Achievement = reader.ReadMessage<Achievement>(new Achievement());
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "Achievement");
							break;
						case 2:
							if (field_type == ProtocolBuffer.FieldType.Varint)
								CompletedNow = reader.ReadBool();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(2, "CompletedNow");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (Achievement != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
				if (CompletedNow)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetBoolSize(CompletedNow);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}

		/// <summary>
		/// Caller for the CompleteOneAchievement call.
		/// </summary>
		public abstract class CompleteOneAchievementCaller<T> {
			public global::PlayerIOClient.Internal.PlayerIOClientChannel Channel;
			private Callback<T> onSuccess;
			
			//User Input
			public string AchievementId;
			public int Progress;
			
			//User Conversion
			/// <summary>
			/// User-implemented conversion from <see cref="CompleteOneAchievementOutput"/> to the return
			/// type of the call.
			/// </summary>
			/// <param name="output">The output object to convert.</param>
			/// <returns>The result of converting the output mssage.</returns>
			public abstract T Convert(CompleteOneAchievementOutput output);

			/// <summary>
			/// Sends this CompleteOneAchievement call request and synchonously waits for the response.
			/// </summary>
			/// <returns>The return value of the call, as converted by the user's implementation.</returns>
			public T Call() {
				// The method number here must match the one in CallAsync.
				return this.Convert(this.Channel.Call<CompleteOneAchievementRequest, CompleteOneAchievementOutput, PlayerIOError>(
				           283, new CompleteOneAchievementRequest {
					AchievementId = AchievementId,
					Progress = Progress
				}));
			}

			/// <summary>
			/// Sends this CompleteOneAchievement call request and invokes the provided callback when the
			/// response is available.
			/// </summary>
			/// <param name="onSuccess">Action to invoke when the response is available.</param>
			/// <param name="onError">Action to invoke if there is a PlayerIO error.</param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// A second CallAsync on this instance throws.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<CompleteOneAchievementRequest, CompleteOneAchievementOutput, PlayerIOError>(283, new CompleteOneAchievementRequest {
						AchievementId = AchievementId,
						Progress = Progress
					}, Success, onError);
				}
				else {
					throw new Exception("Caller already in use");
				}
			}
		
			private void Success(CompleteOneAchievementOutput output) {
				T converted = this.Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		
		
			private bool inUse = false;
		}
		
		/// <summary>
		/// Request Object for UnlockOneAchievement.
		/// </summary>
		public class UnlockOneAchievementRequest : ProtocolBuffer.IBuilder
		{
			private string _achievementId;
			/// <summary>
			/// Id of achievement to set to unlocked.
			/// </summary>
			public string AchievementId {
				get { return _achievementId; }
				set { _achievementId = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (AchievementId != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								AchievementId = reader.ReadString();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "AchievementId");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			/// <summary>
			/// The size is 0 when AchievementId is null, which matches Serialize writing nothing.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (AchievementId != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetStringSize(AchievementId);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}
	
		/// <summary>
		/// Response Object for UnlockOneAchievement.
		/// </summary>
		public class UnlockOneAchievementOutput : ProtocolBuffer.IBuilder
		{
			private Achievement _achievement;
			private bool _completedNow;
			/// <summary>
			/// The achievement receiving Unlocked.
			/// </summary>
			public Achievement Achievement {
				get { return _achievement; }
				set { _achievement = value; }
			}
			/// <summary>
			/// Is the Achievement now completed?
			/// </summary>
			public bool CompletedNow {
				get { return _completedNow; }
				set { _completedNow = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (Achievement != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					writer.WriteTag(2, ProtocolBuffer.FieldType.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								Achievement = reader.ReadMessage<Achievement>(new Achievement());
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "Achievement");
							break;
						case 2:
							if (field_type == ProtocolBuffer.FieldType.Varint)
								CompletedNow = reader.ReadBool();
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(2, "CompletedNow");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (Achievement != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetMessageSize(Achievement, sizeCacheId);
				if (CompletedNow)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(2) + ProtocolBuffer.SizeCalculator.GetBoolSize(CompletedNow);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}

		/// <summary>
		/// Caller for the UnlockOneAchievement call.
		/// </summary>
		public abstract class UnlockOneAchievementCaller<T> {
			public global::PlayerIOClient.Internal.PlayerIOClientChannel Channel;
			private Callback<T> onSuccess;
			
			//User Input
			public string AchievementId;
			
			//User Conversion
			/// <summary>
			/// User-implemented conversion from <see cref="UnlockOneAchievementOutput"/> to the return
			/// type of the call.
			/// </summary>
			/// <param name="output">The output object to convert.</param>
			/// <returns>The result of converting the output mssage.</returns>
			public abstract T Convert(UnlockOneAchievementOutput output);

			/// <summary>
			/// Sends this UnlockOneAchievement call request and synchonously waits for the response.
			/// </summary>
			/// <returns>The return value of the call, as converted by the user's implementation.</returns>
			public T Call() {
				// The method number here must match the one in CallAsync.
				return this.Convert(this.Channel.Call<UnlockOneAchievementRequest, UnlockOneAchievementOutput, PlayerIOError>(
				           286, new UnlockOneAchievementRequest {
					AchievementId = AchievementId
				}));
			}

			/// <summary>
			/// Sends this UnlockOneAchievement call request and invokes the provided callback when the
			/// response is available.
			/// </summary>
			/// <param name="onSuccess">Action to invoke when the response is available.</param>
			/// <param name="onError">Action to invoke if there is a PlayerIO error.</param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// A second CallAsync on this instance throws.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<UnlockOneAchievementRequest, UnlockOneAchievementOutput, PlayerIOError>(286, new UnlockOneAchievementRequest {
						AchievementId = AchievementId
					}, Success, onError);
				}
				else {
					throw new Exception("Caller already in use");
				}
			}
		
			private void Success(UnlockOneAchievementOutput output) {
				T converted = this.Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		
		
			private bool inUse = false;
		}
		
		/// <summary>
		/// Request Object for GetAchievementProgress, an empty payload.
		/// </summary>
		public class GetAchievementProgressRequest : ProtocolBuffer.IBuilder
		{
			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				// Any field that arrives is skipped, since this message defines none.
				while (reader.ReadHeader(out field_number, out field_type))
					reader.Skip(field_number, field_type);
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			/// <summary>
			/// The cache is kept for symmetry with the other messages. The result is always 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}
	
		/// <summary>
		/// Response Object for GetAchievementProgress.
		/// </summary>
		public class GetAchievementProgressOutput : ProtocolBuffer.IBuilder
		{
			private StateInfo _state;
			/// <summary>
			/// State returned by the call.
			/// </summary>
			public StateInfo State {
				get { return _state; }
				set { _state = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (State != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteMessage(State, sizeCacheId);
				}
			}

			/// <summary>
			/// A missing field 1 leaves State null, so Convert implementations must allow for that.
			/// </summary>
			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								State = reader.ReadMessage<StateInfo>(new StateInfo());
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "State");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (State != null)
					__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetMessageSize(State, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}

		/// <summary>
		/// Caller for the GetAchievementProgress call.
		/// </summary>
		public abstract class GetAchievementProgressCaller<T> {
			public global::PlayerIOClient.Internal.PlayerIOClientChannel Channel;
			private Callback<T> onSuccess;
			
			//User Conversion
			/// <summary>
			/// User-implemented conversion from <see cref="GetAchievementProgressOutput"/> to the return
			/// type of the call.
			/// </summary>
			/// <param name="output">The output object to convert.</param>
			/// <returns>The result of converting the output mssage.</returns>
			public abstract T Convert(GetAchievementProgressOutput output);

			/// <summary>
			/// Sends this GetAchievementProgress call request and synchonously waits for the response.
			/// </summary>
			/// <returns>The return value of the call, as converted by the user's implementation.</returns>
			public T Call() {
				// The request is built fresh on each call. It carries no input, so Call needs only
				// Channel to be set.
				return this.Convert(this.Channel.Call<GetAchievementProgressRequest, GetAchievementProgressOutput, PlayerIOError>(
				           301, new GetAchievementProgressRequest()));
			}

			/// <summary>
			/// Sends this GetAchievementProgress call request and invokes the provided callback when the
			/// response is available.
			/// </summary>
			/// <param name="onSuccess">Action to invoke when the response is available.</param>
			/// <param name="onError">Action to invoke if there is a PlayerIO error.</param>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// A second CallAsync on this instance throws.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<GetAchievementProgressRequest, GetAchievementProgressOutput, PlayerIOError>(301, new GetAchievementProgressRequest(), Success, onError);
				}
				else {
					throw new Exception("Caller already in use");
				}
			}
		
			private void Success(GetAchievementProgressOutput output) {
				T converted = this.Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		
		
			private bool inUse = false;
		}

		/// <summary>
		/// Request Object carrying a list of segments.
		/// </summary>
		public class SegmentsRequest : ProtocolBuffer.IBuilder
		{
			private List<string> _segments;
			/// <summary>
			/// The segments to send.
			/// </summary>
			public List<string> Segments {
				get { return _segments; }
				set { _segments = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				// A null or empty list writes nothing. Null entries are dropped, so the receiver
				// may get fewer items than the list holds. For example, ["a", null, "b"] is sent
				// as two entries.
				if (Segments != null && Segments.Count > 0) {
					foreach (string segment in Segments) {
						if (segment != null) {
							writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
							writer.WriteString(segment);
						}
					}
				}
			}

			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited) {
								// The list is created lazily and then appended to. Deserializing
								// twice into the same instance accumulates entries instead of
								// replacing them.
								if (Segments == null) Segments = new List<string>();
								Segments.Add(reader.ReadString());
							}
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "Segments");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int __size = 0;
				if (Segments != null && Segments.Count > 0) {
					// This skips the same null entries as Serialize, so the size matches the bytes
					// actually written.
					foreach (string segment in Segments) {
						if (segment != null)
							__size += ProtocolBuffer.SizeCalculator.GetTagSize(1) + ProtocolBuffer.SizeCalculator.GetStringSize(segment);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = __size;
				return __size;
			}
		}

		/// <summary>
		/// Response Object carrying the resulting state.
		/// </summary>
		public partial class SegmentsOutput : ProtocolBuffer.IBuilder
		{
			private StateInfo _state;
			/// <summary>
			/// State returned by the call.
			/// </summary>
			public StateInfo State {
				get { return _state; }
				set { _state = value; }
			}

			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) {
				if (State != null) {
					writer.WriteTag(1, ProtocolBuffer.FieldType.LengthDelimited);
					writer.WriteMessage(State, sizeCacheId);
				}
			}

			/// <summary>
			/// A missing field 1 leaves State null. A repeated field 1 replaces State with the last
			/// value read.
			/// </summary>
			public void Deserialize(ProtocolBuffer.Reader reader) {
				int field_number;
				ProtocolBuffer.FieldType field_type;
				while (reader.ReadHeader(out field_number, out field_type)) {
					switch (field_number) {
						case 1:
							if (field_type == ProtocolBuffer.FieldType.LengthDelimited)
								State = reader.ReadMessage<StateInfo>(new StateInfo());
							else
								throw new ProtocolBuffer.Errors.WrongFieldTypeException(1, "State");
							break;
						default:
							reader.Skip(field_number, field_type);
							break;
					}
				}
			}
		}
	}
}
