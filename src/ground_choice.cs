/*
 * Sets ground and end-screen textures once from the loaded level index, then removes itself.
 * Levels with loadedLevel - 1 up to 82 get the standard end-screen textures. Levels from 54 to
 * that bound also get the desert ground. Above it the ground and both end-screen materials switch
 * to winter; below 54 the ground material is left as it is.
 */
using UnityEngine;
[System.Serializable]
public class ground_choice : MonoBehaviour
{
    public Texture2D winter;
    public Texture2D desert;
    public Texture2D standartEndScreenTexture;
    public Texture2D standartEndScreenBGTexture;
    public Texture2D winterEndScreenTexture;
    public Texture2D winterEndScreenBGTexture;
    public Material endScreenMaterial;
    public Material endScreenBGMaterial;

    public virtual void Start()
    {
        if (Application.loadedLevel - 1 <= 82)
        {
            endScreenMaterial.mainTexture = standartEndScreenTexture;
            endScreenBGMaterial.mainTexture = standartEndScreenBGTexture;
        }

        // Level 60 gives 59, which is at most 82 and at least 54, so desert; level 84 gives 83, so
        // winter.
        if (Application.loadedLevel >= 54 && Application.loadedLevel - 1 <= 82)
            ((Renderer)GetComponent(typeof(Renderer))).material.mainTexture = desert;
        else if (Application.loadedLevel - 1 > 82)
        {
            ((Renderer)GetComponent(typeof(Renderer))).material.mainTexture = winter;
            endScreenMaterial.mainTexture = winterEndScreenTexture;
            endScreenBGMaterial.mainTexture = winterEndScreenBGTexture;
        }
        // Only this component is removed; the textures it assigned stay on the materials.
        Object.Destroy(this);
    }

    public virtual void Update()
    {
    }

}
