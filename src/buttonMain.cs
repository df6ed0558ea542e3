using UnityEngine;

/// <summary>
/// A main-menu button that pause2 holds in its array; nothing is called on it.
/// </summary>
public class buttonMain : MonoBehaviour
{
}
