/// <summary>
/// The Results scene's ground, tinted like the backdrop (its own TINT on the prefab).
/// </summary>
public class ResultsGround : ResultsBackGround {
	public static new ResultsGround instance;

	protected override void Awake() {
		instance = this;
	}
}
