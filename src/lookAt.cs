/*
 * Each frame turns this object to face objLookAt, if one is assigned.
 */
using UnityEngine;
[System.Serializable]
public class lookAt : MonoBehaviour
{
    public Transform objLookAt;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (objLookAt != null)
            transform.LookAt(objLookAt);
    }
}
