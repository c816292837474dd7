/*
 * Exposes a prefab, a spawn point and a timer in the Inspector; Start and Update do nothing.
 */
using UnityEngine;
[System.Serializable]
public class Radi_jaunu_trubu : MonoBehaviour
{
    public GameObject truba;
    public Vector3 spawnPoint;
    public float timer;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
