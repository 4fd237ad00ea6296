/*
 * Destroys its own game object four seconds after starting.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class destroy_self2 : MonoBehaviour
{

public destroy_self2() {
}

public virtual IEnumerator Start() {
    // The wait uses scaled game time, so a zero time scale stalls it.
    yield return new WaitForSeconds(4);
    Destroy(gameObject);
}

public virtual void Update() {
}

public virtual void Main() {
}

}
