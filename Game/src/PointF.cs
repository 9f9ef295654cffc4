/// <summary>
/// A point of the segment tests in Collisions; a class, as Intersects answers null for none.
/// </summary>
public class PointF {
	public float X;
	public float Y;

	public PointF(float x, float y) {
		X = x;
		Y = y;
	}
}
