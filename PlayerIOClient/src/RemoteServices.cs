/*
 * Runs a Unity coroutine that sends a request for a remote method and routes the reply to a
 * success or error callback. It also declares enums for protocol choice, value types and lock
 * modes.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PlayerIOClient.Internal{
	
	public abstract partial class RemoteServices
	{
		public partial class UnityWebServices : RemoteServices
		{
			public IEnumerator DoGet<A,O,E>(int method, A args, Callback<O> success, Callback<E> error)
				where A: SerializableMessage,new()
				where O: SerializableMessage,new()
				where E: Exception
			{
				var request = getRequest<A>(method, args);
				// Yielding the request suspends the coroutine until the download finishes, so
				// error and bytes are read only afterwards.
				yield return request;
				try{
					if(request.error == null)
					{
						using(var stream = new MemoryStream(request.bytes))
						{
							// readHeader reads the leading header; true means the rest of the
							// stream holds an O payload, otherwise an error payload.
							if(readHeader(stream))
							{
								if(success != null)
									success(Serializer.Deserialize<O>(stream));
							}else{
								if(error != null)
									error(GetError<E>(stream));
							}
						}
					}else{
						if(error != null)
							error((object)new PlayerIOError(ErrorCode.NetworkIssue,request.error) as E);
						else Debug.LogError(new PlayerIOError(ErrorCode.GeneralError,request.error));
					}
				}catch(Exception e){
					// Exceptions from parsing or from the callbacks themselves are logged here,
					// not rethrown.
					Debug.LogError(e);
				}
			}
		}
		
		public enum HttpProtocolSetting
		{
			RespectClientSetting,
			UseHttp,
			UseHttps
		}
		
		public enum ObjectValueType
		{
			String,
			Int,
			UInt,
			Long,
			Bool,
			Float,
			Double,
			ByteArray,
			DateTime,
			Array,
			Obj
		}
		
		public enum LockType
		{
			NoLocks,
			LockIndividual,
			LockAll
		}
	}
}
