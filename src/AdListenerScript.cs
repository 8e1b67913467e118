/*
 * Holds an event handler that takes a string and ignores it.
 */
using UnityEngine;

public class AdListenerScript : MonoBehaviour
{
    void onAppLovinEventReceived (string ev) {
    }
}
