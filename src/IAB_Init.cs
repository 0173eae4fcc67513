/*
 * Initializes Google in-app billing with its public key as soon as this object wakes.
 */
using UnityEngine;

public class IAB_Init : MonoBehaviour {

    void Awake() {
        string publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        GoogleIAB.init(publicKey);
    }
}
