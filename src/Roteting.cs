/*
 * Spins the object about its local z at speed degrees per second, after parenting it under the
 * scene object named "items". Without that object, it destroys itself when item_save.dontDestroy
 * is 0 and the loaded level index is below 114.
 */
using UnityEngine;
[System.Serializable]
public class Roteting : MonoBehaviour
{
    public float speed;
    public GameObject items;

    public Roteting()
    {
        speed = 1;
    }

    public virtual void Start()
    {
        items = GameObject.Find("items");
        if (items != null)
            transform.parent = items.transform;
        else if (item_save.dontDestroy == 0 && Application.loadedLevel < 114)
        {
            print("destroy");
            Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
        transform.Rotate(Vector3.forward*speed*Time.deltaTime);
    }
}
