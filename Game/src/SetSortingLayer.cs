/*
 * Applies the layer and order once, in Start. With doChildren, every SpriteRenderer, MeshRenderer
 * and particle renderer on the object and its descendants is set; otherwise only the object's own
 * sprite and mesh renderers are, and particles are not touched. Renderers added after Start are
 * left unchanged.
 */
using UnityEngine;

public class SetSortingLayer : MonoBehaviour {
	public int order;
	public string layer = "Default";
	public bool doChildren = true;

	// Use this for initialization
	void Start () {
		if (doChildren) {
			SpriteRenderer[] srs = GetComponentsInChildren<SpriteRenderer>();
			foreach (SpriteRenderer sr in srs) {
				sr.sortingLayerName = layer;
				sr.sortingOrder = order;
			}
			
			MeshRenderer[] mrs = GetComponentsInChildren<MeshRenderer>();
			foreach (MeshRenderer mr in mrs) {
				mr.sortingLayerName = layer;
				mr.sortingOrder = order;
			}

            ParticleSystem[] pss = GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem ps in pss) {
                ps.GetComponent<Renderer>().sortingLayerName = layer;
                ps.GetComponent<Renderer>().sortingOrder = order;
            }
		}
		else {
			if (GetComponent<SpriteRenderer>() != null) {
				GetComponent<SpriteRenderer>().sortingLayerName = layer;
				GetComponent<SpriteRenderer>().sortingOrder = order;
			}
			
			if (GetComponent<MeshRenderer>() != null) {
				GetComponent<MeshRenderer>().sortingLayerName = layer;
				GetComponent<MeshRenderer>().sortingOrder = order;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
