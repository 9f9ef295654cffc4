/*
 * Animates a sprite sheet on the "_Illum" texture by stepping a tiling offset cell by cell on a
 * per-object copy of the renderer's material. Start makes the copy and scales the texture to one
 * cell. The coroutine started in OnEnable waits for that copy, then walks the grid and repeats
 * unless RunOnce is set.
 */
using UnityEngine;
using System.Collections;

public class AnimateSpriteSheetIllum : MonoBehaviour
{
    Material materialCopy;
    public int Columns = 5;
    public int Rows = 5;
    public float FramesPerSecond = 10f;
    public bool RunOnce = true;

    /// <summary>
    /// This is the time for one pass over the grid: 5×5 cells at 10 fps gives 25 × 0.1 = 2.5
    /// seconds.
    /// </summary>
    public float RunTimeInSeconds { get { return 1f / FramesPerSecond * (Columns * Rows); } }

    void Start()
    {
        materialCopy = new Material(GetComponent<Renderer>().sharedMaterial);
        GetComponent<Renderer>().sharedMaterial = materialCopy;
        
        Vector2 size = new Vector2(1f/Columns, 1f/Rows);
        GetComponent<Renderer>().sharedMaterial.SetTextureScale("_Illum", size);
    }

    void OnEnable()
    {
        StartCoroutine(UpdateTiling());
    }

    IEnumerator UpdateTiling()
    {
        while (materialCopy == null)
            yield return null;

        float x =0.0f;
        float y =0.0f;
        Vector2 offset = Vector2.zero;
        do
        {
            // Rows count down because texture offsets rise from the bottom, so the top row plays
            // first; with 5 rows the first y is 0.8.
            for (int i = Rows - 1; i >= 0; i--)
            {
                y = (float)i / (float)Rows;
                for (int j = 0; j <= Columns - 1; j++)
                {
                    x = (float)j / (float)Columns;
                    offset.Set(x, y);
                    GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_Illum", offset);
                    yield return new WaitForSeconds(1f / FramesPerSecond);
                }
            }

        } while (RunOnce == false);
    }
}
