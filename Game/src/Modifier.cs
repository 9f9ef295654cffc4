/// <summary>
/// A modifier on a tank for a while (shield, emp, bounty, jug ...), known by its key.
/// </summary>
public class Modifier {
	public string key;

	public Modifier(string key) {
		this.key = key;
	}
}
