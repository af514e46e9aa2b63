/*
 * Holds the loss panel, which the scene builder assigns.
 */
using UnityEngine;

public class reached : MonoBehaviour
{
    public GameObject losspanel;
}
