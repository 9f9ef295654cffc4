/*
 * Wraps a channel OneScoreValue as the public OneScoreValue by copying its score, users percentile
 * and users top rank into fields that the overridden properties return.
 */
namespace PlayerIOClient.Internal
{
	internal class OneScoreValueOut : PlayerIOClient.OneScoreValue {
		
		private int score;
		
		public override int Score {
			get {
				return score;
			}
		}
		
		private float percentile;
		
		public override float Percentile {
			get {
				return percentile;
			}
		}
		
		private int topRank;
		
		public override int TopRank {
			get {
				return topRank;
			}
		}
		
		/**
			Instantiate a instance of this type through this constructor
		*/
		public OneScoreValueOut(Channel.OneScoreValue item) {
			// A null item leaves every field at its default, so all three properties read zero.
			if(item != null)
			{
			this.score = item.score;
			this.percentile = item.usersPercentile;
			this.topRank = item.usersTopRank;
			}
		}
	}
}
