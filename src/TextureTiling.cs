/*
 * At Start, sets this renderer's main texture to repeat textureScaleX by textureScaleY times.
 */
using UnityEngine;
[System.Serializable]
public class TextureTiling : MonoBehaviour
{
    public int textureScaleX;
    public int textureScaleY;

    public virtual void Start()
    {
        GetComponent<Renderer>().material.mainTextureScale = new Vector2(textureScaleX, textureScaleY);
    }
}
