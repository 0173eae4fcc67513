using UnityEngine;

/// <summary>
/// Holds no behaviour.
/// </summary>
public class Soomla_init : MonoBehaviour {
}
