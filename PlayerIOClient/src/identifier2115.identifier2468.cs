/*
 * Computes the encoded byte length of a message made of a list of identifier472 messages, a flag
 * and a list of strings, and caches the total against the sizeCacheId object.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier468 : identifier1054 {
			public int CalculateSize(object sizeCacheId) {
				// This is a reference comparison: passing the same sizeCacheId object returns the
				// stored total without recounting.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (identifier469 != null && identifier469.Count > 0) {
					foreach (identifier472 item in identifier469) {
						if (item != null) size += 1 + identifier1079.GetMessageSize(item, sizeCacheId);
					}
				}
				// A false flag adds no bytes.
				if (identifier470) size += 1 + identifier1079.GetBoolSize(identifier470);
				if (identifier471 != null && identifier471.Count > 0) {
					foreach (string value in identifier471) {
						if (value != null) size += 1 + identifier1079.GetStringSize(value);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			private object cachedSizeId = default(object);
			private int cachedSize = default(int);
		}
	}
}
