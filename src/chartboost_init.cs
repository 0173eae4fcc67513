using UnityEngine;

/// <summary>
/// Its only method is an empty Start, so attaching it changes nothing.
/// </summary>
public class chartboost_init : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
