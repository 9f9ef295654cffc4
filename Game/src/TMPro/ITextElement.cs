/*
 * Interface for a text element the UI canvas can rebuild, exposing its instance id and shared
 * material.
 */
using UnityEngine;


namespace TMPro
{ 
    public interface ITextElement
    {
        int GetInstanceID();

        Material sharedMaterial { get; }

        void Rebuild(UnityEngine.UI.CanvasUpdate update);
    }
}
