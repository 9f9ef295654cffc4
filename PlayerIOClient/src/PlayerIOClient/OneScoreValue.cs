namespace PlayerIOClient
{	
	/** A single score
		
		<p>A single one score value</p>

	 */
	public abstract class OneScoreValue {
		
		/**<p>The score</p>

		 */
		public abstract int Score { get;  }
		
		/**<p>The percentile the user is in</p>

		 */
		public abstract float Percentile { get;  }
		
		/**<p>The top rank the user is in up to the 100 cutoff</p>
		 */
		public abstract int TopRank { get;  }
	}
}
