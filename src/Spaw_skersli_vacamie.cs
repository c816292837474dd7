/*
 * When "ezis(Clone)" enters this trigger, SendMessage calls IeslegtTrubaState1 to 5 on this
 * object's own components with the matching SpawnState value. The method is chosen by this
 * object's name, reset_point1 to reset_point5; any other name sends nothing.
 */
using UnityEngine;
[System.Serializable]
public class Spaw_skersli_vacamie : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.name == "ezis(Clone)")
        {
            if (name == "reset_point1")
                SendMessage("IeslegtTrubaState1", SpawnState.TrubaState1);
            if (name == "reset_point2")
                SendMessage("IeslegtTrubaState2", SpawnState.TrubaState2);
            if (name == "reset_point3")
                SendMessage("IeslegtTrubaState3", SpawnState.TrubaState3);
            if (name == "reset_point4")
                SendMessage("IeslegtTrubaState4", SpawnState.TrubaState4);
            if (name == "reset_point5")
                SendMessage("IeslegtTrubaState5", SpawnState.TrubaState5);
        }
    }
}
