/*
 * Stores the name of the last collider this object hits in coName; its other callbacks are empty.
 */
using UnityEngine;
[System.Serializable]
public class gui_debuger : MonoBehaviour
{
    public object coName;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        coName = collision.collider.name;
    }

    public virtual void OnGUI()
    {
    }
}
