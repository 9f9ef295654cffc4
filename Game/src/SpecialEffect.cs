/// <summary>
/// Contract for an effect initialised by one call with four ints and an unsigned int.
/// </summary>
public interface SpecialEffect {
	void Init(int i1, int i2, int i3, int i4, uint ui1);
}
