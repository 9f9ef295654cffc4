/*
 * Reports itself disabled when no SpriteMask owner is set, and forwards sprite stencil updates to
 * that owner only when one exists.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class SpriteMaskingComponent : MonoBehaviour {
    
    public SpriteMask owner;

    public virtual bool isEnabled{
        get{
            return owner == null? false : owner.enabled;
        }
    }

    protected virtual void doUpdateSprite(Transform t, CompareFunction comp, int stencil){
        if (owner != null) {
            owner.doUpdateSprite(t, comp, stencil);
        }        
    }
}

public class SpriteMaskingPart : MonoBehaviour {
}
