/*
 * Text style flags; each nonzero value is a distinct bit, so styles combine with bitwise or.
 */
namespace TMPro
{
    public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32, Strikethrough = 64, Superscript = 128, Subscript = 256 }
}
