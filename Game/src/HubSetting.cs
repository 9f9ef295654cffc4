/// <summary>
/// Describes one setting: a key, a display name, value labels and a delegate that returns its
/// default as an int.
/// </summary>
public class HubSetting {
    public string key;
    public string name;
    public string[] values;
    public DelType defaultVal;

    public delegate int DelType();

    public HubSetting(string k, string n, string[] v, DelType d) {
        key = k;
        name = n;
        values = v;
        defaultVal = d;
    }
}
