using UnityEngine;

/// <summary>
/// Holds no behaviour; the constructor is empty.
/// </summary>
public class Soomla_init : MonoBehaviour {

    public Soomla_init() { }
}
