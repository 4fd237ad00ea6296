/*
 * Destroys its own game object sixteen seconds after starting.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class destroy_self3 : MonoBehaviour
{

public destroy_self3() {
}

public virtual IEnumerator Start() {
    yield return new WaitForSeconds(16);
    // Removes the object with all its components and children.
    Destroy(gameObject);
}

public virtual void Update() {
}

public virtual void Main() {
}

}
