/*
 * Destroys its own game object 0.6 seconds after starting.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class destroy_self : MonoBehaviour
{

public destroy_self() {
}

public virtual IEnumerator Start() {
    // Start runs as a coroutine, so it pauses here without blocking the frame.
    yield return new WaitForSeconds(0.6f);
    Destroy(gameObject);
}

public virtual void Update() {
}

public virtual void Main() {
}

}
