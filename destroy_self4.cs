/*
 * One second after starting, destroys its own object together with the linked other_Object.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class destroy_self4 : MonoBehaviour
{

/// <summary>
/// Serialized public field, so it can be assigned in the Inspector.
/// </summary>
public GameObject other_Object;

public destroy_self4() {
}

public virtual IEnumerator Start() {
    yield return new WaitForSeconds(1);
    Destroy(gameObject);
    Destroy(other_Object);
}

public virtual void Update() {
}

public virtual void Main() {
}

}
