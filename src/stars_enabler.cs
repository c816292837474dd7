/*
 * Holds a materials array and the static partChoice that snowman writes; its Start does nothing.
 */
using UnityEngine;
[System.Serializable]
public class stars_enabler : MonoBehaviour
{
    public Material[] materials;
    [System.NonSerialized]
    public static int partChoice;

    public virtual void Start()
    {
    }
}
