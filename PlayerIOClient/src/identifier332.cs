/*
 * Declares only a size cache pair, starting at null and 0, and an empty constructor.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier332 : identifier1054
		{
			private object cachedSizeId = null;
			private int cachedSize = 0;
			public identifier332() {
			}
		}
	}
}
