/*
 * Holds, inside identifier115, the wire messages and caller classes for four remote calls. Each
 * message class writes its non-default fields as numbered tags with a wire type. It reads them
 * back in a loop that skips unknown numbers and throws on a known number with the wrong wire type.
 * It also caches its computed size against the last sizeCacheId object. Each abstract caller
 * copies its public fields into a fresh argument message, passes it with a fixed number to
 * Channel.Call, and runs the reply through the subclass's Convert, either returning the result or
 * handing it to a stored success callback.
 */
namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier578: identifier1054 {
			/// <summary>
			/// Field 1 must be length-delimited and is read into a fresh identifier570, so a second
			/// field 1 in the stream replaces the first rather than merging with it.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 fieldWireType;
				// ReadHeader fills fieldNumber and fieldWireType and returns false at the end of
				// input, which ends the loop.
				while (reader.ReadHeader(out fieldNumber, out fieldWireType)) {
					switch (fieldNumber) {
                        case 1:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier579 = reader.ReadMessage<identifier115.identifier570>(new identifier115.identifier570());
							} else {
								// The thrown error is given the field number 1 and the name
								// "OneScore"; the read stops there and nothing after it is
								// consumed.
								throw new identifier1073.identifier1074(1, "OneScore");
							}
                        break;
						default:
							// Any other field number is passed to Skip with its wire type, so
							// fields this class does not handle are consumed and ignored instead
							// of failing the read.
							reader.Skip(fieldNumber, fieldWireType);
						break;
					}
				}
			}
			
			/// <summary>
			/// cachedSizeId and cachedSize form a one-entry cache: the last id object passed to
			/// CalculateSize and the size computed for it.
			/// </summary>
			private object cachedSizeId = null;
			
			private int cachedSize = 0;
			
			public int CalculateSize(object sizeCacheId) {
				// Both sides are typed object, so this is a reference comparison. Calling twice
				// with the same id returns the stored size even if identifier579 changed in
				// between, so a caller that edits the message has to pass a new id object.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				} else {
					int size = 0;
                    // A null identifier579 adds nothing, so a message with no field 1 has size 0.
                    if (identifier579 != null) {
		                size += identifier1079.GetTagSize(1);
		                size += identifier1079.GetMessageSize(identifier579, sizeCacheId);
	                }
					// The cache is updated only after the whole sum is done, so an exception from
					// GetMessageSize leaves the previous entry in place.
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			
		}
		/// <summary>
		/// Abstract caller whose subclass supplies Convert to turn the identifier578 reply into T.
		/// Set Channel and Score before Call or CallAsync; Score is read at the moment of the call.
		/// </summary>
		public abstract class identifier580<T> {
			public identifier115 Channel;
			private Callback<T> onSuccess;
			
			public int Score;
			
			/// <summary>
			/// Synchronous path: builds identifier576 with identifier577 set to Score, sends it
			/// through Channel.Call with 354 and the request, reply and error types, and returns
			/// Convert of the reply. It neither checks nor sets inUse.
			/// </summary>
			public T Call() {
				identifier115.identifier576 arguments = new identifier115.identifier576();
				arguments.identifier577 = Score;
				return this.Convert(this.Channel.Call<identifier115.identifier576, identifier115.identifier578, PlayerIOError>(354, arguments));
			}
			
			/// <summary>
			/// Set by CallAsync before sending; while it is true, any further CallAsync throws.
			/// </summary>
			private bool inUse = false;
			
			/// <summary>
			/// Stores onSuccess in the field so success can reach it later, then sends the same
			/// argument message as Call. The reply goes to success, while errors go straight to
			/// onError without passing through this class.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					identifier115.identifier576 arguments = new identifier115.identifier576();
					arguments.identifier577 = Score;
					this.Channel.Call<identifier115.identifier576, identifier115.identifier578, PlayerIOError>(354, arguments,
						new Callback<identifier115.identifier578>(this.success), onError);
				} else {
					// Thrown before anything is built or sent, and the stored onSuccess is left
					// unchanged.
					throw new System.Exception("Caller already in use");
				}
			}
			
			/// <summary>
			/// Convert runs even when onSuccess is null, so any work or exception in Convert
			/// happens whether or not a callback was given.
			/// </summary>
			private void success(identifier115.identifier578 output) {
				T result = this.Convert(output);
				if (this.onSuccess != null) {
					this.onSuccess(result);
				}
			}
			
			public abstract T Convert(identifier115.identifier578 output);
		}
		/// <summary>
		/// Message with one int field (field 1, varint), named "Score" in its read error.
		/// Serialize, Deserialize and CalculateSize all treat 0 as absent.
		/// </summary>
		public class identifier581: identifier1054 {
			private int ok;
			public int identifier582 {
				get { return ok; }
				set { ok = value; }
			}
			
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				#pragma warning disable 0162
				// A value of 0 produces no bytes. Deserialize then leaves identifier582 at its
				// default of 0, so a Score of 0 reads back the same as if it had been written.
				if (identifier582 != 0) {
				    writer.WriteTag(1, identifier1058.Varint);
				    writer.WriteInt32(identifier582);
			    }
				#pragma warning restore 0162
			}
			
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 fieldWireType;
				while (reader.ReadHeader(out fieldNumber, out fieldWireType)) {
					switch (fieldNumber) {
                        case 1:
                            if (fieldWireType == identifier1058.Varint) {
								// Each field 1 overwrites the one before, so the last occurrence
								// in the stream wins.
								identifier582 = reader.ReadInt32();
							} else {
								throw new identifier1073.identifier1074(1, "Score");
							}
                        break;
						default:
							reader.Skip(fieldNumber, fieldWireType);
						break;
					}
				}
			}
			
			private object cachedSizeId = null;
			
			private int cachedSize = 0;
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				} else {
					int size = 0;
                    // Uses the same zero test as Serialize, so the size matches the bytes actually
                    // written; for 0 the result is 0.
                    if (identifier582 != 0) {
                        size += identifier1079.GetTagSize(1);
                        size += identifier1079.GetInt32Size(identifier582);
                    }
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			
		}
		/// <summary>
		/// Same shape as identifier578: one optional identifier570 in field 1, named "OneScore",
		/// with Serialize, Deserialize and a size cache.
		/// </summary>
		public class identifier583: identifier1054 {
			private identifier115.identifier570 ol;
			public identifier115.identifier570 identifier584 {
				get { return ol; }
				set { ol = value; }
			}
			
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				#pragma warning disable 0162
				// A null identifier584 writes nothing. Otherwise the tag is followed by the nested
				// message, which receives the same sizeCacheId so one id covers the whole tree.
				if (identifier584 != null) {
				    writer.WriteTag(1, identifier1058.LengthDelimited);
				    writer.WriteMessage(identifier584, sizeCacheId);
			    }
				#pragma warning restore 0162
			}
			
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 fieldWireType;
				while (reader.ReadHeader(out fieldNumber, out fieldWireType)) {
					switch (fieldNumber) {
                        case 1:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								// Always read into a new identifier570, so a repeated field 1
								// replaces the earlier value rather than merging with it.
								identifier584 = reader.ReadMessage<identifier115.identifier570>(new identifier115.identifier570());
							} else {
								throw new identifier1073.identifier1074(1, "OneScore");
							}
                        break;
						default:
							reader.Skip(fieldNumber, fieldWireType);
						break;
					}
				}
			}
			
			private object cachedSizeId = null;
			
			private int cachedSize = 0;
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				} else {
					int size = 0;
                    if (identifier584 != null) {
		                size += identifier1079.GetTagSize(1);
		                size += identifier1079.GetMessageSize(identifier584, sizeCacheId);
	                }
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			
		}
		/// <summary>
		/// Caller like identifier580, but it sends identifier581 with 357 and expects identifier583
		/// back; Convert maps that reply to T.
		/// </summary>
		public abstract class identifier585<T> {
			public identifier115 Channel;
			private Callback<T> onSuccess;
			
			public int Score;
			
			public T Call() {
				identifier115.identifier581 arguments = new identifier115.identifier581();
				arguments.identifier582 = Score;
				return this.Convert(this.Channel.Call<identifier115.identifier581, identifier115.identifier583, PlayerIOError>(357, arguments));
			}
			
			private bool inUse = false;
			
			/// <summary>
			/// Same guard and flow as identifier580.CallAsync; here Score travels in identifier582.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					identifier115.identifier581 arguments = new identifier115.identifier581();
					arguments.identifier582 = Score;
					this.Channel.Call<identifier115.identifier581, identifier115.identifier583, PlayerIOError>(357, arguments,
						new Callback<identifier115.identifier583>(this.success), onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			
			private void success(identifier115.identifier583 output) {
				T result = this.Convert(output);
				if (this.onSuccess != null) {
					this.onSuccess(result);
				}
			}
			
			public abstract T Convert(identifier115.identifier583 output);
		}
		/// <summary>
		/// Message with no fields: Serialize writes nothing and CalculateSize returns 0.
		/// </summary>
		public class identifier586: identifier1054 {
			
			public void Serialize(identifier1080 writer, object sizeCacheId) {
			}
			
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 fieldWireType;
				// Every header is skipped, so any well-formed input is accepted and consumed to
				// the end without keeping anything.
				while (reader.ReadHeader(out fieldNumber, out fieldWireType)) {
					reader.Skip(fieldNumber, fieldWireType);
				}
			}
			
			private object cachedSizeId = null;
			
			private int cachedSize = 0;
			
			/// <summary>
			/// The id is still recorded, though the size is 0 either way.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				} else {
					int size = 0;
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			
		}
		/// <summary>
		/// One optional identifier570 in field 1; this is the reply type that identifier589
		/// expects.
		/// </summary>
		public class identifier587: identifier1054 {
			private identifier115.identifier570 om;
			public identifier115.identifier570 identifier588 {
				get { return om; }
				set { om = value; }
			}
			
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				#pragma warning disable 0162
				if (identifier588 != null) {
				    writer.WriteTag(1, identifier1058.LengthDelimited);
				    writer.WriteMessage(identifier588, sizeCacheId);
			    }
				#pragma warning restore 0162
			}
			
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 fieldWireType;
				while (reader.ReadHeader(out fieldNumber, out fieldWireType)) {
					switch (fieldNumber) {
                        case 1:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								// Wire type is checked first; a field 1 that is not
								// length-delimited throws instead of being skipped.
								identifier588 = reader.ReadMessage<identifier115.identifier570>(new identifier115.identifier570());
							} else {
								throw new identifier1073.identifier1074(1, "OneScore");
							}
                        break;
						default:
							reader.Skip(fieldNumber, fieldWireType);
						break;
					}
				}
			}
			
			private object cachedSizeId = null;
			
			private int cachedSize = 0;
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				} else {
					int size = 0;
                    if (identifier588 != null) {
		                size += identifier1079.GetTagSize(1);
		                size += identifier1079.GetMessageSize(identifier588, sizeCacheId);
	                }
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			
		}
		
		/// <summary>
		/// Caller with no inputs besides Channel: it sends an empty identifier586 with 360 and
		/// converts the identifier587 reply to T.
		/// </summary>
		public abstract class identifier589<T> {
			public identifier115 Channel;
			private Callback<T> onSuccess;
			
			
			public T Call() {
				identifier115.identifier586 arguments = new identifier115.identifier586();
				return this.Convert(this.Channel.Call<identifier115.identifier586, identifier115.identifier587, PlayerIOError>(360, arguments));
			}
			
			private bool inUse = false;
			
			/// <summary>
			/// The argument message has no fields, so each call sends the same empty request.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					identifier115.identifier586 arguments = new identifier115.identifier586();
					this.Channel.Call<identifier115.identifier586, identifier115.identifier587, PlayerIOError>(360, arguments,
						new Callback<identifier115.identifier587>(this.success), onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			
			private void success(identifier115.identifier587 output) {
				T result = this.Convert(output);
				if (this.onSuccess != null) {
					this.onSuccess(result);
				}
			}
			
			public abstract T Convert(identifier115.identifier587 output);
		}
		/// <summary>
		/// Request for call 400. Strings sit in fields 1, 2, 3 and 5 (named GameId,
		/// UsernameOrEmail, Password and ClientAPI in its read errors), a repeated string in field
		/// 4 and a repeated identifier127 in field 6.
		/// </summary>
		public class identifier590: identifier1054 {
			private string oo;
			public string identifier591 {
				get { return oo; }
				set { oo = value; }
			}
			private string op;
			public string identifier592 {
				get { return op; }
				set { op = value; }
			}
			private string oq;
			public string identifier593 {
				get { return oq; }
				set { oq = value; }
			}
			private global::System.Collections.Generic.List<string> ot;
			public global::System.Collections.Generic.List<string> identifier594 {
				get { return ot; }
				set { ot = value; }
			}
			private string ou;
			public string identifier595 {
				get { return ou; }
				set { ou = value; }
			}
			private global::System.Collections.Generic.List<identifier115.identifier127> ov;
			public global::System.Collections.Generic.List<identifier115.identifier127> identifier596 {
				get { return ov; }
				set { ov = value; }
			}
			
			/// <summary>
			/// Fields go out in number order 1 to 6. Null strings, and lists that are null or
			/// empty, are left out entirely.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				#pragma warning disable 0162
				if (identifier591 != null) {
				    writer.WriteTag(1, identifier1058.LengthDelimited);
				    writer.WriteString(identifier591);
			    }
				if (identifier592 != null) {
				    writer.WriteTag(2, identifier1058.LengthDelimited);
				    writer.WriteString(identifier592);
			    }
				if (identifier593 != null) {
				    writer.WriteTag(3, identifier1058.LengthDelimited);
				    writer.WriteString(identifier593);
			    }
				// Each non-null element gets its own tag 4 entry, in list order. A list ["a",
				// null, "b"] writes two entries and drops the null.
				if (identifier594 != null && identifier594.Count != 0) {
					foreach (var element in identifier594) {
						if (element != null) {
						    writer.WriteTag(4, identifier1058.LengthDelimited);
						    writer.WriteString(element);
					    }
					}
				}
				if (identifier595 != null) {
				    writer.WriteTag(5, identifier1058.LengthDelimited);
				    writer.WriteString(identifier595);
			    }
				if (identifier596 != null && identifier596.Count != 0) {
					// Each non-null identifier127 is written as a separate field 6 entry, with the
					// shared sizeCacheId passed to the nested write.
					foreach (var loopVar in identifier596) {
						var element = loopVar;
						if (element != null) {
						    writer.WriteTag(6, identifier1058.LengthDelimited);
						    writer.WriteMessage(element, sizeCacheId);
					    }
					}
				}
				#pragma warning restore 0162
			}
			
			/// <summary>
			/// Fields may arrive in any order. Single strings take the last value seen, while
			/// fields 4 and 6 accumulate across entries.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 fieldWireType;
				while (reader.ReadHeader(out fieldNumber, out fieldWireType)) {
					switch (fieldNumber) {
                        case 1:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier591 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "GameId");
							}
                        break;
                        case 2:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier592 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "UsernameOrEmail");
							}
                        break;
                        case 3:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier593 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(3, "Password");
							}
                        break;
						case 4:
							if (fieldWireType == identifier1058.LengthDelimited) {
								// The list is created on the first field 4 entry, so it stays null
								// when none arrive. Entries "a" then "b" give a two-element list
								// in that order. A list already present on this instance is
								// appended to, not replaced.
								if (identifier594 == null) {
									identifier594 = new global::System.Collections.Generic.List<string>();
								}
								identifier594.Add(reader.ReadString());
							} else {
								throw new identifier1073.identifier1074(4, "PlayerInsightSegments");
							}
						break;
						case 5:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier595 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(5, "ClientAPI");
							}
                        break;
						case 6:
							if (fieldWireType == identifier1058.LengthDelimited) {
								// Same lazy creation for field 6; each entry is read into a new
								// identifier127 and appended.
								if (identifier596 == null) {
									identifier596 = new global::System.Collections.Generic.List<identifier115.identifier127>();
								}
								identifier596.Add(reader.ReadMessage<identifier115.identifier127>(new identifier115.identifier127()));
							} else {
								throw new identifier1073.identifier1074(6, "ClientInfo");
							}
						break;
						default:
							reader.Skip(fieldNumber, fieldWireType);
						break;
					}
				}
			}
			
			private object cachedSizeId = null;
			
			private int cachedSize = 0;
			
			/// <summary>
			/// Mirrors Serialize field by field, including the skipped null elements. For example,
			/// two non-null strings in identifier594 add two tag sizes plus two string sizes.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				} else {
					int size = 0;
                    if (identifier591 != null) {
		                size += identifier1079.GetTagSize(1);
		                size += identifier1079.GetStringSize(identifier591);
	                }
                    if (identifier592 != null) {
		                size += identifier1079.GetTagSize(2);
		                size += identifier1079.GetStringSize(identifier592);
	                }
                    if (identifier593 != null) {
		                size += identifier1079.GetTagSize(3);
		                size += identifier1079.GetStringSize(identifier593);
	                }
					if (identifier594 != null && identifier594.Count != 0) {
						foreach (var element in identifier594) {
							if (element != null) {
						        size += identifier1079.GetTagSize(4);
						        size += identifier1079.GetStringSize(element);
					        }
						}
					}
                    if (identifier595 != null) {
		                size += identifier1079.GetTagSize(5);
		                size += identifier1079.GetStringSize(identifier595);
	                }
					if (identifier596 != null && identifier596.Count != 0) {
						foreach (var loopVar in identifier596) {
							var element = loopVar;
							if (element != null) {
						        size += identifier1079.GetTagSize(6);
						        size += identifier1079.GetMessageSize(element, sizeCacheId);
					        }
						}
					}
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			
		}
		/// <summary>
		/// Reply for call 400. Strings sit in fields 1, 2, 4 and 5, a bool in field 3 and an
		/// identifier137 in field 6. The read errors name them Token, UserId, ShowBranding,
		/// GameFSRedirectMap, PartnerId and PlayerInsightState.
		/// </summary>
		public class identifier597: identifier1054 {
			private string ow;
			public string identifier598 {
				get { return ow; }
				set { ow = value; }
			}
			private string ox;
			public string identifier599 {
				get { return ox; }
				set { ox = value; }
			}
			private bool oy;
			public bool identifier600 {
				get { return oy; }
				set { oy = value; }
			}
			private string oz;
			public string identifier601 {
				get { return oz; }
				set { oz = value; }
			}
			private string pa;
			public string identifier602 {
				get { return pa; }
				set { pa = value; }
			}
			private identifier115.identifier137 pb;
			public identifier115.identifier137 identifier603 {
				get { return pb; }
				set { pb = value; }
			}
			
			/// <summary>
			/// Writes fields 1 to 6 in number order, skipping null values and a false bool.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				#pragma warning disable 0162
				if (identifier598 != null) {
				    writer.WriteTag(1, identifier1058.LengthDelimited);
				    writer.WriteString(identifier598);
			    }
				if (identifier599 != null) {
				    writer.WriteTag(2, identifier1058.LengthDelimited);
				    writer.WriteString(identifier599);
			    }
				// Only true is written. False is the default and takes no bytes, so a missing
				// field 3 reads back as false.
				if (identifier600 != false) {
				    writer.WriteTag(3, identifier1058.Varint);
				    writer.WriteBool(identifier600);
			    }
				if (identifier601 != null) {
				    writer.WriteTag(4, identifier1058.LengthDelimited);
				    writer.WriteString(identifier601);
			    }
				if (identifier602 != null) {
				    writer.WriteTag(5, identifier1058.LengthDelimited);
				    writer.WriteString(identifier602);
			    }
				if (identifier603 != null) {
				    writer.WriteTag(6, identifier1058.LengthDelimited);
				    writer.WriteMessage(identifier603, sizeCacheId);
			    }
				#pragma warning restore 0162
			}
			
			/// <summary>
			/// Each known field is checked for its expected wire type before reading. Field 3 is
			/// the only varint; the rest are length-delimited.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 fieldWireType;
				while (reader.ReadHeader(out fieldNumber, out fieldWireType)) {
					switch (fieldNumber) {
                        case 1:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier598 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "Token");
							}
                        break;
                        case 2:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier599 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "UserId");
							}
                        break;
                        case 3:
                            // ReadBool is used only for a varint; any other wire type on field 3
                            // throws.
                            if (fieldWireType == identifier1058.Varint) {
								identifier600 = reader.ReadBool();
							} else {
								throw new identifier1073.identifier1074(3, "ShowBranding");
							}
                        break;
                        case 4:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier601 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(4, "GameFSRedirectMap");
							}
                        break;
                        case 5:
                            if (fieldWireType == identifier1058.LengthDelimited) {
								identifier602 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(5, "PartnerId");
							}
                        break;
						case 6:
							if (fieldWireType == identifier1058.LengthDelimited) {
								identifier603 = reader.ReadMessage<identifier115.identifier137>(new identifier115.identifier137());
							} else {
								throw new identifier1073.identifier1074(6, "PlayerInsightState");
							}
						break;
						default:
							reader.Skip(fieldNumber, fieldWireType);
						break;
					}
				}
			}
			
			private object cachedSizeId = null;
			
			private int cachedSize = 0;
			
			/// <summary>
			/// Counts a field only when Serialize would write it: non-null strings, a non-null
			/// message and a true bool.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				} else {
					int size = 0;
                    if (identifier598 != null) {
		                size += identifier1079.GetTagSize(1);
		                size += identifier1079.GetStringSize(identifier598);
	                }
                    if (identifier599 != null) {
		                size += identifier1079.GetTagSize(2);
		                size += identifier1079.GetStringSize(identifier599);
	                }
                    if (identifier600 != false) {
		                size += identifier1079.GetTagSize(3);
		                size += identifier1079.GetBoolSize(identifier600);
	                }
                    if (identifier601 != null) {
		                size += identifier1079.GetTagSize(4);
		                size += identifier1079.GetStringSize(identifier601);
	                }
                    if (identifier602 != null) {
		                size += identifier1079.GetTagSize(5);
		                size += identifier1079.GetStringSize(identifier602);
	                }
                    if (identifier603 != null) {
		                size += identifier1079.GetTagSize(6);
		                size += identifier1079.GetMessageSize(identifier603, sizeCacheId);
	                }
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			
		}
		/// <summary>
		/// Caller for call 400: set Channel and the six public input fields, then use Call or
		/// CallAsync. Convert turns the identifier597 reply into T.
		/// </summary>
		public abstract class identifier604<T> {
			public identifier115 Channel;
			private Callback<T> onSuccess;
			
			public string GameId;
			
			public string UsernameOrEmail;
			
			public string Password;
			
			public global::System.Collections.Generic.List<string> PlayerInsightSegments;
			
			public string ClientAPI;
			
			/// <summary>
			/// A dictionary here, while the message field is a list of identifier127, so both call
			/// paths pass it through identifier29.Convert.
			/// </summary>
			public global::System.Collections.Generic.Dictionary<string,string> ClientInfo;
			
			/// <summary>
			/// Copies the inputs into a new identifier590. PlayerInsightSegments is assigned by
			/// reference, so the message shares that list with this caller until it is sent.
			/// </summary>
			public T Call() {
				identifier115.identifier590 arguments = new identifier115.identifier590();
				arguments.identifier591 = GameId;;
				arguments.identifier592 = UsernameOrEmail;;
				arguments.identifier593 = Password;;
				arguments.identifier594 = PlayerInsightSegments;;
				arguments.identifier595 = ClientAPI;;
				// Converts the ClientInfo dictionary into the List<identifier127> that the message
				// field holds.
				arguments.identifier596 = identifier29.Convert(ClientInfo);;
				return this.Convert(this.Channel.Call<identifier115.identifier590, identifier115.identifier597, PlayerIOError>(400, arguments));
			}
			
			private bool inUse = false;
			
			/// <summary>
			/// Fills the same six argument fields as Call before sending, so both paths send the
			/// same message for the same inputs.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					identifier115.identifier590 arguments = new identifier115.identifier590();
					arguments.identifier591 = GameId;;
					arguments.identifier592 = UsernameOrEmail;;
					arguments.identifier593 = Password;;
					arguments.identifier594 = PlayerInsightSegments;;
					arguments.identifier595 = ClientAPI;;
					arguments.identifier596 = identifier29.Convert(ClientInfo);;
					this.Channel.Call<identifier115.identifier590, identifier115.identifier597, PlayerIOError>(400, arguments,
						new Callback<identifier115.identifier597>(this.success), onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			
			/// <summary>
			/// Convert runs before the null check on onSuccess, as in the other callers.
			/// </summary>
			private void success(identifier115.identifier597 output) {
				T result = this.Convert(output);
				if (this.onSuccess != null) {
					this.onSuccess(result);
				}
			}
			
			public abstract T Convert(identifier115.identifier597 output);
		}
		public partial class identifier605: identifier1054 {
			/// <summary>
			/// identifier605 carries strings in fields 1 to 4, 6, 7, 8 and 10, a repeated string in
			/// field 9, and identifier127 lists in fields 5 and 11. This field backs identifier606,
			/// field 1.
			/// </summary>
			private string pc;
			public string identifier606 {
				get { return pc; }
				set { pc = value; }
			}
			private string pd;
			public string identifier607 {
				get { return pd; }
				set { pd = value; }
			}
			private string pe;
			public string identifier608 {
				get { return pe; }
				set { pe = value; }
			}
			private string pf;
			public string identifier609 {
				get { return pf; }
				set { pf = value; }
			}
			private string pg;
			public string identifier610 {
				get { return pg; }
				set { pg = value; }
			}
			private string ph;
			public string identifier611 {
				get { return ph; }
				set { ph = value; }
			}
			/// <summary>
			/// Backs identifier612, written as field 5.
			/// </summary>
			private global::System.Collections.Generic.List<identifier115.identifier127> pi;
			public global::System.Collections.Generic.List<identifier115.identifier127> identifier612 {
				get { return pi; }
				set { pi = value; }
			}
			private string pj;
			public string identifier613 {
				get { return pj; }
				set { pj = value; }
			}
			private global::System.Collections.Generic.List<string> pk;
			public global::System.Collections.Generic.List<string> identifier614 {
				get { return pk; }
				set { pk = value; }
			}
			private string pl;
			public string identifier615 {
				get { return pl; }
				set { pl = value; }
			}
			/// <summary>
			/// Backs identifier616, the second identifier127 list, written as field 11.
			/// </summary>
			private global::System.Collections.Generic.List<identifier115.identifier127> pm;
			public global::System.Collections.Generic.List<identifier115.identifier127> identifier616 {
				get { return pm; }
				set { pm = value; }
			}
			
			/// <summary>
			/// Writes fields in the order 1, 2, 3, 4, 6, 7, 5, 8, 9, 10, 11, not strictly by
			/// number. A reader that dispatches on field number, like the Deserialize methods here,
			/// accepts them in any order.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				#pragma warning disable 0162
				if (identifier606 != null) {
				    writer.WriteTag(1, identifier1058.LengthDelimited);
				    writer.WriteString(identifier606);
			    }
				if (identifier607 != null) {
				    writer.WriteTag(2, identifier1058.LengthDelimited);
				    writer.WriteString(identifier607);
			    }
				if (identifier608 != null) {
				    writer.WriteTag(3, identifier1058.LengthDelimited);
				    writer.WriteString(identifier608);
			    }
				if (identifier609 != null) {
				    writer.WriteTag(4, identifier1058.LengthDelimited);
				    writer.WriteString(identifier609);
			    }
				// identifier610 goes out as field 6 and identifier611 as field 7, both ahead of
				// the field 5 entries from identifier612.
				if (identifier610 != null) {
				    writer.WriteTag(6, identifier1058.LengthDelimited);
				    writer.WriteString(identifier610);
			    }
				if (identifier611 != null) {
				    writer.WriteTag(7, identifier1058.LengthDelimited);
				    writer.WriteString(identifier611);
			    }
				// Each non-null identifier127 becomes its own field 5 entry; null elements and an
				// empty list write nothing.
				if (identifier612 != null && identifier612.Count != 0) {
					foreach (var loopVar in identifier612) {
						var element = loopVar;
						if (element != null) {
						    writer.WriteTag(5, identifier1058.LengthDelimited);
						    writer.WriteMessage(element, sizeCacheId);
					    }
					}
				}
				if (identifier613 != null) {
				    writer.WriteTag(8, identifier1058.LengthDelimited);
				    writer.WriteString(identifier613);
			    }
				// Field 9 is written once per non-null string, in list order.
				if (identifier614 != null && identifier614.Count != 0) {
					foreach (var element in identifier614) {
						if (element != null) {
						    writer.WriteTag(9, identifier1058.LengthDelimited);
						    writer.WriteString(element);
					    }
					}
				}
				if (identifier615 != null) {
				    writer.WriteTag(10, identifier1058.LengthDelimited);
				    writer.WriteString(identifier615);
			    }
				// Second message list, field 11, handled the same way as field 5.
				if (identifier616 != null && identifier616.Count != 0) {
					foreach (var loopVar in identifier616) {
						var element = loopVar;
						if (element != null) {
						    writer.WriteTag(11, identifier1058.LengthDelimited);
						    writer.WriteMessage(element, sizeCacheId);
					    }
					}
				}
				#pragma warning restore 0162
			}
		}
	}
}
