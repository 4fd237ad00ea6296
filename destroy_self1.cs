/*
 * Ten seconds after starting, destroys its own object and the linked other_Object.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class destroy_self1 : MonoBehaviour
{

public GameObject other_Object;

public destroy_self1() {
}

public virtual IEnumerator Start() {
    yield return new WaitForSeconds(10);
    Destroy(gameObject);
    // Destruction is deferred to the end of the frame, so this line still runs.
    Destroy(other_Object);
}

public virtual void Update() {
}

public virtual void Main() {
}

}
