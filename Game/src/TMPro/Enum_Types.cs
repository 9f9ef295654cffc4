/*
 * Enums for text handling: font weights whose values are the numeric weights, the caret side, and
 * distance-transform progress events.
 */
using System;

namespace TMPro
{
    [Serializable]
    public enum FontWeights { Thin = 100, ExtraLight = 200, Light = 300, Normal = 400, Medium = 500, SemiBold = 600, Bold = 700, Heavy = 800, Black = 900 }


    public enum CaretPosition { None, Left, Right }

    public enum Compute_DistanceTransform_EventTypes { Processing, Completed }
}
