/*
 * Holds the fixed table of selectable color themes and looks them up either by array position or
 * by unlock criteria. Solid themes store one color; gradient themes store two end colors plus
 * their average as the solid color. Positional lookup falls back to the entry at position 1 when
 * the index is out of range, while criteria lookups return the first matching entry or null.
 * Because callers address themes by position, inserting or reordering entries changes which theme
 * an existing index selects.
 */
using UnityEngine;

public class C_Themes
{

    /// <summary>
    /// Set in the constructor to themes[1], the non-random copy of the default color; GetTheme
    /// returns it for any out-of-range index.
    /// </summary>
    public ThemeDef DEFAULT_THEME;
    /// <summary>
    /// Position 0 is the only entry constructed with random set to true; it shares its color and
    /// criteria type with position 1.
    /// </summary>
    public ThemeDef[] themes = new ThemeDef[]{
        new ThemeDef(new Color(0, 0.63f, 1), new Criteria("default"), true),
        new ThemeDef(new Color(0, 0.63f, 1), new Criteria("default")),
        
        new ThemeDef(new Color(0.8f, 0.2f, 0.2f), new Criteria("level", 10)),
        new ThemeDef(new Color(0.16f, 0.65f, 0.13f), new Criteria("level", 20)),
        new ThemeDef(new Color(0.61f, 0.82f, 1), new Criteria("level", 30)),
        new ThemeDef(new Color(0.6f, 0, 0.9f), new Criteria("level", 40)),
        new ThemeDef(new Color(0.8f, 0.66f, 0), new Criteria("level", 50)),
        new ThemeDef(new Color(0.9f, 0.5f, 0), new Criteria("level", 60)),
        new ThemeDef(new Color(1, 0.2f, 0.9f), new Criteria("level", 70)),
        new ThemeDef(new Color(0.42f, 0.39f, 1), new Criteria("level", 80)),
        new ThemeDef(new Color(0.15f, 0.79f, 0.64f), new Criteria("level", 90)),

        new ThemeDef(new ThemeGradient(new Color(1, 0, 0), new Color(1, 0.4f, 0)), new Criteria("payvault", "theme_red")),
        new ThemeDef(new ThemeGradient(new Color(0, 1, 0), new Color(1, 0.6f, 0)), new Criteria("payvault", "theme_green")),
        new ThemeDef(new ThemeGradient(new Color(0.6f, 0, 0.9f), new Color(0, 0.6f, 1)), new Criteria("payvault", "theme_purple")),
        new ThemeDef(new ThemeGradient(new Color(1, 1, 0), new Color(1, 0.4f, 0)), new Criteria("payvault", "theme_yellow")),
        new ThemeDef(new ThemeGradient(new Color(1, 0.2f, 0.9f), new Color(0.8f, 0.8f, 0.8f)), new Criteria("payvault", "theme_pink")),
        new ThemeDef(new ThemeGradient(new Color(0.6f, 0.8f, 1), new Color(0, 0.2f, 0.8f)), new Criteria("payvault", "theme_frost")),
        new ThemeDef(new ThemeGradient(new Color(1, 0.5f, 0), new Color(0.8f, 0.8f, 0.8f)), new Criteria("payvault", "theme_orange")),
        new ThemeDef(new ThemeGradient(new Color(0.9f, 0.55f, 1), new Color(0, 0, 1)), new Criteria("payvault", "theme_violet")),
        new ThemeDef(new ThemeGradient(new Color(0.15f, 0.8f, 0.25f), new Color(0.15f, 0.8f, 1)), new Criteria("payvault", "theme_turquoise")),
        new ThemeDef(new ThemeGradient(new Color(1, 1, 1), new Color(0, 0, 0)), new Criteria("payvault", "theme_whiteblack")),
        new ThemeDef(new ThemeGradient(new Color(1, 1, 0), new Color(0, 0.5f, 1)), new Criteria("payvault", "theme_yellowblue")),
    };

    public C_Themes()
    {
        DEFAULT_THEME = themes[1];
    }

    public ThemeDef GetTheme(int index)
    {
        // Example: with the 24 entries here, GetTheme(23) returns the last gradient theme, while
        // GetTheme(-1) or GetTheme(24) returns DEFAULT_THEME.
        if (index >= 0 && index < themes.Length)
        {
            return themes[index];
        }
        else
            return DEFAULT_THEME;
    }

    public ThemeDef getThemeFromCriteria(string type, int modInt)
    {
        // Scans in array order and stops at the first hit, so an earlier entry shadows any later
        // one with identical criteria.
        foreach (ThemeDef def in themes)
        {
            if (def.criteria.type == type && def.criteria.modInt == (int)modInt)
            {
                return def;
            }
        }
        // Callers receive null, not the default theme, when nothing matches.
        return null;
    }

    public ThemeDef getThemeFromCriteria(string type, string modString)
    {
        foreach (ThemeDef def in themes)
        {
            if (def.criteria.type == type && def.criteria.modString == modString)
            {
                return def;
            }
        }
        return null;
    }
}

/// <summary>
/// One theme entry; color is always filled in, and gradient is null for solid themes.
/// </summary>
public class ThemeDef
{
    public Color color;
    public ThemeGradient gradient;
    public Criteria criteria;
    public bool random;
    public ThemeDef(Color color, Criteria criteria, bool random = false)
    {
        this.color = color;
        gradient = null;
        this.criteria = criteria;
        this.random = random;
    }
    public ThemeDef(ThemeGradient gradient, Criteria criteria)
    {
        this.gradient = gradient;
        // Per-channel average of the two ends, so solid-color uses still get a color for a
        // gradient theme; e.g. the red pair (1,0,0) and (1,0.4,0) gives (1,0.2,0). The
        // three-argument Color leaves alpha at 1.
        color = new Color((gradient.l.r + gradient.r.r) / 2, (gradient.l.g + gradient.r.g) / 2, (gradient.l.b + gradient.r.b) / 2);
        this.criteria = criteria;
        random = random;
    }
}

public class ThemeGradient
{
    public Color l;
    public Color r;
    public ThemeGradient(Color l, Color r)
    {
        this.l = l;
        this.r = r;
    }
}
