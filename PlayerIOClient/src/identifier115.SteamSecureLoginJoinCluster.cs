/*
 * Defines the request and response messages and the caller classes for two calls made through an
 * identifier115 channel (method numbers 421 and 424), plus a message that describes a server
 * machine. Each message reads itself from an identifier1078 by looping over field headers. It
 * stores known tags, throws identifier1074 when a known tag arrives with the wrong wire type, and
 * skips unknown tags. Serialize writes only non-default values, and CalculateSize counts the same
 * bytes under the same conditions, caching the total per sizeCacheId object. The generic callers
 * build a request from their public fields, pass it with a method number to Channel.Call, and turn
 * the response into T through the subclass's Convert.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier675 : identifier1054 {
			/// <summary>
			/// Reads headers until the reader reports none left. String tags 1, 2, 3 and 5
			/// overwrite on repeat, so the last occurrence wins, while tags 4 and 6 are repeated
			/// and append. A known tag with any wire type other than LengthDelimited throws
			/// identifier1074 carrying the tag and its field label. Unknown tags go to Skip so that
			/// extra fields from a sender are consumed without error.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int tag; identifier1058 wireType;
				while(reader.ReadHeader(out tag, out wireType))
					switch(tag) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) identifier676 = reader.ReadString();
							else throw new identifier1073.identifier1074(1, "GameId");
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) identifier677 = reader.ReadString();
							else throw new identifier1073.identifier1074(2, "SteamAppId");
							break;
						case 3:
							if(wireType == identifier1058.LengthDelimited) identifier678 = reader.ReadString();
							else throw new identifier1073.identifier1074(3, "SteamSessionTicket");
							break;
						case 4:
							if(wireType == identifier1058.LengthDelimited) {
								// The list is created only on the first tag 4, so a message
								// without one leaves it null rather than empty; an existing list
								// is kept, so reading into a reused instance appends to it.
								if(identifier679 == null) identifier679 = new List<string>();
								identifier679.Add(reader.ReadString());
							} else throw new identifier1073.identifier1074(4, "PlayerInsightSegments");
							break;
						case 5:
							if(wireType == identifier1058.LengthDelimited) identifier680 = reader.ReadString();
							else throw new identifier1073.identifier1074(5, "ClientAPI");
							break;
						case 6:
							if(wireType == identifier1058.LengthDelimited) {
								if(identifier681 == null) identifier681 = new List<identifier115.identifier127>();
								// Each tag 6 occurrence is one embedded message, read into a fresh
								// identifier127 and added in arrival order.
								identifier681.Add(reader.ReadMessage(new identifier115.identifier127()));
							} else throw new identifier1073.identifier1074(6, "ClientInfo");
							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
			}

			/// <summary>
			/// Size cache: cachedSize is valid only for the object held in cachedSizeId, compared
			/// by reference.
			/// </summary>
			object cachedSizeId = null;
			int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				// The cached value is returned whenever the same id object is passed again, even
				// if properties changed in between, so a recount after edits needs a different id
				// object.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// The 1 is the tag byte: for fields 1 to 15 the tag varint (field << 3 | wire
				// type) stays below 128, e.g. field 6 length-delimited is 6*8+2 = 50, which fits
				// in one byte.
				if(identifier676 != null)
					size += 1 + identifier1079.GetStringSize(identifier676);
				if(identifier677 != null)
					size += 1 + identifier1079.GetStringSize(identifier677);
				if(identifier678 != null)
					size += 1 + identifier1079.GetStringSize(identifier678);
				if(identifier679 != null && identifier679.Count > 0) {
					foreach(string element in identifier679) {
						// Null entries add nothing to the size and are treated as absent.
						if(element != null)
							size += 1 + identifier1079.GetStringSize(element);
					}
				}
				if(identifier680 != null)
					size += 1 + identifier1079.GetStringSize(identifier680);
				if(identifier681 != null && identifier681.Count > 0) {
					foreach(identifier115.identifier127 element in identifier681) {
						if(element != null) {
							// The nested message receives the same sizeCacheId, so each
							// identifier127 keeps its own cache for the same pass.
							size += 1 + identifier1079.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response message for method 421: five length-delimited fields and a Varint bool at tag
		/// 3, with tag 6 nesting an identifier137 (the error labels name them Token, UserId,
		/// ShowBranding, GameFSRedirectMap, PartnerId and PlayerInsightState).
		/// </summary>
		public class identifier682 : identifier1054 {
			public string identifier683 { get; set; }
			public string identifier684 { get; set; }
			public bool identifier685 { get; set; }
			public string identifier686 { get; set; }
			public string identifier687 { get; set; }
			public identifier115.identifier137 identifier688 { get; set; }

			/// <summary>
			/// Writes in ascending tag order and skips null strings, a false bool and a null nested
			/// message, so defaults cost no bytes; a reader that sees no tag leaves the property at
			/// the same default.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier683 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier683);
				}
				if(identifier684 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier684);
				}
				// False is never written; reading a message without tag 3 yields false anyway.
				if(identifier685) {
					writer.WriteTag(3, identifier1058.Varint);
					writer.WriteBool(identifier685);
				}
				if(identifier686 != null) {
					writer.WriteTag(4, identifier1058.LengthDelimited);
					writer.WriteString(identifier686);
				}
				if(identifier687 != null) {
					writer.WriteTag(5, identifier1058.LengthDelimited);
					writer.WriteString(identifier687);
				}
				if(identifier688 != null) {
					writer.WriteTag(6, identifier1058.LengthDelimited);
					// sizeCacheId is passed through to the nested write, matching the id that
					// CalculateSize used for this message.
					writer.WriteMessage(identifier688, sizeCacheId);
				}
			}

			/// <summary>
			/// Tag 3 must arrive as Varint and the others as LengthDelimited, otherwise
			/// identifier1074 is thrown; unknown tags are skipped.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int tag; identifier1058 wireType;
				while(reader.ReadHeader(out tag, out wireType))
					switch(tag) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) identifier683 = reader.ReadString();
							else throw new identifier1073.identifier1074(1, "Token");
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) identifier684 = reader.ReadString();
							else throw new identifier1073.identifier1074(2, "UserId");
							break;
						case 3:
							if(wireType == identifier1058.Varint) identifier685 = reader.ReadBool();
							else throw new identifier1073.identifier1074(3, "ShowBranding");
							break;
						case 4:
							if(wireType == identifier1058.LengthDelimited) identifier686 = reader.ReadString();
							else throw new identifier1073.identifier1074(4, "GameFSRedirectMap");
							break;
						case 5:
							if(wireType == identifier1058.LengthDelimited) identifier687 = reader.ReadString();
							else throw new identifier1073.identifier1074(5, "PartnerId");
							break;
						case 6:
							// A repeated tag 6 replaces the earlier nested message with a newly
							// read one instead of merging into it.
							if(wireType == identifier1058.LengthDelimited) identifier688 = reader.ReadMessage(new identifier115.identifier137());
							else throw new identifier1073.identifier1074(6, "PlayerInsightState");
							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
			}

			object cachedSizeId = null;
			int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier683 != null)
					size += 1 + identifier1079.GetStringSize(identifier683);
				if(identifier684 != null)
					size += 1 + identifier1079.GetStringSize(identifier684);
				// Each condition here matches the one in Serialize, so the computed length agrees
				// with the bytes actually written.
				if(identifier685)
					size += 1 + identifier1079.GetBoolSize(identifier685);
				if(identifier686 != null)
					size += 1 + identifier1079.GetStringSize(identifier686);
				if(identifier687 != null)
					size += 1 + identifier1079.GetStringSize(identifier687);
				if(identifier688 != null)
					size += 1 + identifier1079.GetMessageSize(identifier688, sizeCacheId);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller for method 421. Set the public fields before Call or CallAsync, since they become
		/// the request; subclasses supply Convert to turn the identifier682 response into T.
		/// </summary>
		public abstract class identifier689<T> {
			public identifier115 Channel;

			Callback<T> onSuccess;

			public string GameId;
			public string SteamAppId;
			public string SteamSessionTicket;
			public List<string> PlayerInsightSegments;
			public string ClientAPI;

			/// <summary>
			/// Sent as repeated tag 6 after identifier29.Convert turns it into identifier127
			/// entries.
			/// </summary>
			public Dictionary<string, string> ClientInfo;

			/// <summary>
			/// Set by the first CallAsync and not cleared anywhere in this class, so each instance
			/// makes at most one asynchronous call.
			/// </summary>
			bool inUse = false;

			public abstract T Convert(identifier682 output);

			/// <summary>
			/// Builds the request from the current field values and sends it as method 421, then
			/// returns Convert of the response. It neither checks nor sets inUse.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<identifier675, identifier682, PlayerIOError>(421, new identifier675 {
					identifier676 = GameId,
					identifier677 = SteamAppId,
					identifier678 = SteamSessionTicket,
					identifier679 = PlayerInsightSegments,
					identifier680 = ClientAPI,
					identifier681 = identifier29.Convert(ClientInfo)
				}));
			}

			/// <summary>
			/// A second CallAsync on the same instance throws "Caller already in use". The request
			/// captures the field values at call time, so changing fields afterwards does not alter
			/// it.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier675, identifier682, PlayerIOError>(421, new identifier675 {
					identifier676 = GameId,
					identifier677 = SteamAppId,
					identifier678 = SteamSessionTicket,
					identifier679 = PlayerInsightSegments,
					identifier680 = ClientAPI,
					identifier681 = identifier29.Convert(ClientInfo)
				}, (identifier682 output) => {
					// Conversion happens inside the success callback; onError is handed to
					// Channel.Call directly and never passes through Convert.
					T converted_output = Convert(output);
					// A null onSuccess is allowed: the response is still converted, and the result
					// is then dropped.
					if(onSuccess != null) {
						onSuccess(converted_output);
					}
				}, onError); 
				} else throw new Exception("Caller already in use");;
			}
		}

		/// <summary>
		/// Empty request message for method 424: it writes no bytes, its size is 0, and reading
		/// skips every field.
		/// </summary>
		public class identifier690 : identifier1054 {
			public void Serialize(identifier1080 writer, object sizeCacheId) {
			}

			public void Deserialize(identifier1078 reader) {
				int tag; identifier1058 wireType;
				// Every header is skipped, so any fields a sender includes are consumed without
				// error.
				while(reader.ReadHeader(out tag, out wireType))
					reader.Skip(tag, wireType);
			}

			object cachedSizeId = null;
			int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response for method 424: raw bytes at tag 1 and a string at tag 2, labelled PublicKey
		/// and Nonce in the errors.
		/// </summary>
		public class identifier691 : identifier1054 {
			public byte[] identifier692 { get; set; }
			public string identifier693 { get; set; }

			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier692 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteBytes(identifier692);
				}
				if(identifier693 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier693);
				}
			}

			public void Deserialize(identifier1078 reader) {
				int tag; identifier1058 wireType;
				while(reader.ReadHeader(out tag, out wireType))
					switch(tag) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) identifier692 = reader.ReadBytes();
							else throw new identifier1073.identifier1074(1, "PublicKey");
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) identifier693 = reader.ReadString();
							else throw new identifier1073.identifier1074(2, "Nonce");
							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
			}

			object cachedSizeId = null;
			int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// Bytes and strings each cost one tag byte plus what the size helper returns for
				// the payload.
				if(identifier692 != null)
					size += 1 + identifier1079.GetBytesSize(identifier692);
				if(identifier693 != null)
					size += 1 + identifier1079.GetStringSize(identifier693);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller for method 424, which takes no inputs. CallAsync follows the same
		/// once-per-instance inUse rule as identifier689.
		/// </summary>
		public abstract class identifier694<T> {
			public identifier115 Channel;

			Callback<T> onSuccess;

			bool inUse = false;

			public abstract T Convert(identifier691 output);

			public T Call() {
				// The request is always a new, empty identifier690.
				return Convert(Channel.Call<identifier690, identifier691, PlayerIOError>(424, new identifier690 {
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier690, identifier691, PlayerIOError>(424, new identifier690 {
				}, (identifier691 output) => {
					T converted_output = Convert(output);
					if(onSuccess != null) {
						onSuccess(converted_output);
					}
				}, onError); 
				} else throw new Exception("Caller already in use");;
			}
		}

		/// <summary>
		/// Machine description with tags 1 to 5 and 10 to 18. Tags 6 to 9 are not used, so readers
		/// send them to Skip. The uint and bool fields are written only when they are nonzero or
		/// true.
		/// </summary>
		public class identifier695 : identifier1054 {
			public string identifier696 { get; set; }
			public bool identifier697 { get; set; }
			public List<int> identifier698 { get; set; }
			public string identifier699 { get; set; }
			public string identifier700 { get; set; }
			public string identifier701 { get; set; }
			public string identifier702 { get; set; }
			public string identifier703 { get; set; }
			public uint identifier704 { get; set; }
			public uint identifier705 { get; set; }
			public uint identifier706 { get; set; }
			public uint identifier707 { get; set; }
			public uint identifier708 { get; set; }
			public uint identifier709 { get; set; }

			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier696 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier696);
				}
				if(identifier697) {
					writer.WriteTag(2, identifier1058.Varint);
					writer.WriteBool(identifier697);
				}
				// Ports are written unpacked, with a tag 3 header before each element, so three
				// ports produce three tag/value pairs.
				if(identifier698 != null && identifier698.Count > 0) {
					foreach(int element in identifier698) {
						writer.WriteTag(3, identifier1058.Varint);
						writer.WriteInt32(element);
					}
				}
				if(identifier699 != null) {
					writer.WriteTag(4, identifier1058.LengthDelimited);
					writer.WriteString(identifier699);
				}
				if(identifier700 != null) {
					writer.WriteTag(5, identifier1058.LengthDelimited);
					writer.WriteString(identifier700);
				}
				if(identifier701 != null) {
					writer.WriteTag(10, identifier1058.LengthDelimited);
					writer.WriteString(identifier701);
				}
				if(identifier702 != null) {
					writer.WriteTag(11, identifier1058.LengthDelimited);
					writer.WriteString(identifier702);
				}
				if(identifier703 != null) {
					writer.WriteTag(12, identifier1058.LengthDelimited);
					writer.WriteString(identifier703);
				}
				// Zero is treated as absent, matching the != 0 checks in CalculateSize; a reader
				// then leaves the property at 0.
				if(identifier704 != 0) {
					writer.WriteTag(13, identifier1058.Varint);
					writer.WriteUInt32(identifier704);
				}
				if(identifier705 != 0) {
					writer.WriteTag(14, identifier1058.Varint);
					writer.WriteUInt32(identifier705);
				}
				if(identifier706 != 0) {
					writer.WriteTag(15, identifier1058.Varint);
					writer.WriteUInt32(identifier706);
				}
				if(identifier707 != 0) {
					writer.WriteTag(16, identifier1058.Varint);
					writer.WriteUInt32(identifier707);
				}
				if(identifier708 != 0) {
					writer.WriteTag(17, identifier1058.Varint);
					writer.WriteUInt32(identifier708);
				}
				if(identifier709 != 0) {
					writer.WriteTag(18, identifier1058.Varint);
					writer.WriteUInt32(identifier709);
				}
			}

			public void Deserialize(identifier1078 reader) {
				int tag; identifier1058 wireType;
				while(reader.ReadHeader(out tag, out wireType))
					switch(tag) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) identifier696 = reader.ReadString();
							else throw new identifier1073.identifier1074(1, "ClusterAccessKey");
							break;
						case 2:
							if(wireType == identifier1058.Varint) identifier697 = reader.ReadBool();
							else throw new identifier1073.identifier1074(2, "IsDevelopmentServer");
							break;
						case 3:
							// Only the Varint form is accepted, so a packed tag 3 arriving as
							// LengthDelimited throws identifier1074.
							if(wireType == identifier1058.Varint) {
								// Created on the first port, so a message with no tag 3 leaves the
								// list null; repeated reads into one instance append.
								if(identifier698 == null) identifier698 = new List<int>();
								identifier698.Add(reader.ReadInt32());
							} else throw new identifier1073.identifier1074(3, "Ports");
							break;
						case 4:
							if(wireType == identifier1058.LengthDelimited) identifier699 = reader.ReadString();
							else throw new identifier1073.identifier1074(4, "MachineName");
							break;
						case 5:
							if(wireType == identifier1058.LengthDelimited) identifier700 = reader.ReadString();
							else throw new identifier1073.identifier1074(5, "Version");
							break;
						case 10:
							if(wireType == identifier1058.LengthDelimited) identifier701 = reader.ReadString();
							else throw new identifier1073.identifier1074(10, "MachineId");
							break;
						case 11:
							if(wireType == identifier1058.LengthDelimited) identifier702 = reader.ReadString();
							else throw new identifier1073.identifier1074(11, "os");
							break;
						case 12:
							if(wireType == identifier1058.LengthDelimited) identifier703 = reader.ReadString();
							else throw new identifier1073.identifier1074(12, "cpu");
							break;
						case 13:
							if(wireType == identifier1058.Varint) identifier704 = reader.ReadUInt32();
							else throw new identifier1073.identifier1074(13, "cpuCores");
							break;
						case 14:
							if(wireType == identifier1058.Varint) identifier705 = reader.ReadUInt32();
							else throw new identifier1073.identifier1074(14, "cpuLogicalCores");
							break;
						case 15:
							if(wireType == identifier1058.Varint) identifier706 = reader.ReadUInt32();
							else throw new identifier1073.identifier1074(15, "cpuAddressWidth");
							break;
						case 16:
							if(wireType == identifier1058.Varint) identifier707 = reader.ReadUInt32();
							else throw new identifier1073.identifier1074(16, "cpuMaxClockSpeed");
							break;
						case 17:
							if(wireType == identifier1058.Varint) identifier708 = reader.ReadUInt32();
							else throw new identifier1073.identifier1074(17, "ramMegabytes");
							break;
						case 18:
							if(wireType == identifier1058.Varint) identifier709 = reader.ReadUInt32();
							else throw new identifier1073.identifier1074(18, "ramSpeed");
							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
			}

			object cachedSizeId = null;
			int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier696 != null)
					size += 1 + identifier1079.GetStringSize(identifier696);
				if(identifier697)
					size += 1 + identifier1079.GetBoolSize(identifier697);
				if(identifier698 != null && identifier698.Count > 0) {
					foreach(int element in identifier698) {
						// Each port costs its own tag byte plus its value, matching the
						// per-element tags that Serialize writes.
						size += 1 + identifier1079.GetInt32Size(element);
					}
				}
				if(identifier699 != null)
					size += 1 + identifier1079.GetStringSize(identifier699);
				if(identifier700 != null)
					size += 1 + identifier1079.GetStringSize(identifier700);
				if(identifier701 != null)
					size += 1 + identifier1079.GetStringSize(identifier701);
				if(identifier702 != null)
					size += 1 + identifier1079.GetStringSize(identifier702);
				if(identifier703 != null)
					size += 1 + identifier1079.GetStringSize(identifier703);
				if(identifier704 != 0)
					size += 1 + identifier1079.GetUInt32Size(identifier704);
				if(identifier705 != 0)
					size += 1 + identifier1079.GetUInt32Size(identifier705);
				if(identifier706 != 0)
					size += 1 + identifier1079.GetUInt32Size(identifier706);
				// From tag 16 upward the tag varint no longer fits in one byte: 16 << 3 | 0 = 128,
				// which needs two bytes, so the size comes from GetTagSize instead of the constant
				// 1. Tag 15 gives 15 << 3 = 120, which still fits in one.
				if(identifier707 != 0)
					size += identifier1079.GetTagSize(16) + identifier1079.GetUInt32Size(identifier707);
				if(identifier708 != 0)
					size += identifier1079.GetTagSize(17) + identifier1079.GetUInt32Size(identifier708);
				if(identifier709 != 0)
					size += identifier1079.GetTagSize(18) + identifier1079.GetUInt32Size(identifier709);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		public partial class identifier710 : identifier1054 {
			public string identifier711 { get; set; }
			public string identifier712 { get; set; }
			public uint identifier713 { get; set; }
			public uint identifier714 { get; set; }
			public uint identifier715 { get; set; }
			public bool identifier716 { get; set; }
			public byte[] identifier717 { get; set; }
			public List<identifier115.identifier187> identifier718 { get; set; }
			public string identifier719 { get; set; }
			public string identifier720 { get; set; }
			public string identifier721 { get; set; }
			public string identifier722 { get; set; }
		}
	}
}
