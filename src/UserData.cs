/*
 * An empty component, holding no data or behaviour of its own.
 */
using UnityEngine;

public class UserData : MonoBehaviour
{
}
