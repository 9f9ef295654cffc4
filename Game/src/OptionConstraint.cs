/// <summary>
/// Allowed choices for one option key. names and vals are parallel arrays, and when the icons and
/// tooltips are given they are parallel too. def is what GameOptions.GetOption returns when no
/// value is stored. Without optional arguments there is no highlight, the width is -1 and both
/// arrays are null.
/// </summary>
public class OptionConstraint {
    public string key;
    public string title;
    public string[] names;
    public object[] vals;
    public object def;
    public bool highlightNonDefault;
    public float btnWid;
    public string[] iconStrings;
    public string[] tooltips;
    public OptionConstraint(string key, string title, string[] names, object[] vals, object def,
                            bool hl = false, float btnWid = -1, string[] iconStrings = null, string[] tooltips = null) {
        this.key = key;
        this.title = title;
        this.names = names;
        this.vals = vals;
        this.def = def;
        this.highlightNonDefault = hl;
        this.btnWid = btnWid;
        this.iconStrings = iconStrings;
        this.tooltips = tooltips;
    }
}
