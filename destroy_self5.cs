/*
 * Destroys its own game object 0.6 seconds after starting, like destroy_self.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class destroy_self5 : MonoBehaviour
{

public destroy_self5() {
}

public virtual IEnumerator Start() {
    yield return new WaitForSeconds(0.6f);
    // Destruction takes effect at the end of the current frame.
    Destroy(gameObject);
}

public virtual void Update() {
}

public virtual void Main() {
}

}
