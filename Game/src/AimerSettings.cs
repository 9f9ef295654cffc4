/// <summary>
/// Holds a player's last shot; Set marks it filled for Aimer.LoadSettings.
/// </summary>
public class AimerSettings {
	
	public bool setDefaultYet;
	public int power;
	public int angle;
	
	public void Set(int p, int a){
		setDefaultYet = true;
		power = p;
		angle = a;
	}
	
}
