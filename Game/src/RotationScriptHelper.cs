using UnityEngine;
[ExecuteInEditMode]
public class RotationScriptHelper : MonoBehaviour {

    public float xSpeed;
    public float ySpeed;
    public float zSpeed;

	// Update is called once per frame
	void Update () {
        // Degrees per frame, so the speed depends on frame rate. It also runs in the editor.
        transform.Rotate(new Vector3(xSpeed, ySpeed, zSpeed));
	}
}
