/*
 * Two seconds after starting, deactivates its own game object instead of destroying it.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class destroy_self6 : MonoBehaviour
{

public destroy_self6() {
}

public virtual IEnumerator Start() {
    yield return new WaitForSeconds(2);
    // The object stays in the scene and can be reactivated later.
    gameObject.active = false;
}

public virtual void Update() {
}

public virtual void Main() {
}

}
