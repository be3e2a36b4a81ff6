/*
 * Each Update passes range to an overridable hook; by default, range 5 sets the renderer's texture
 * scale to (1, 5).
 */
using UnityEngine;

public abstract class BaseLaserScript : MonoBehaviour
{
    [SerializeField]
    protected float range;

    protected void Update()
    {
        UpdateObjectTexture(range);
    }

    protected virtual void UpdateObjectTexture(float range)
    {
        GetComponent<Renderer>().material.mainTextureScale = new Vector2(1, range);
    }
}
