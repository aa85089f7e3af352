/*
 * Registers itself as RefManager.lanManager on Awake, and its Text returns the given id unchanged.
 */
using UnityEngine;
using Scripts.Manager;

public class LanManager : MonoBehaviour
{
    void Awake()
    {
        RefManager.lanManager = this;
    }

    public string Text(string id)
    {
        return id;
    }
}
