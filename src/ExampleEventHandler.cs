using UnityEngine;

/// <summary>
/// Holds no behaviour; the constructor is empty.
/// </summary>
public class ExampleEventHandler : MonoBehaviour {

    public ExampleEventHandler() { }
    
}
