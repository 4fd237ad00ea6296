/*
 * Runs a two-step switch after starting: at 0.8 seconds it activates maincam and spirits and hides
 * revolver, then 0.1 seconds later it shows txt and turns mancam off.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class last_10 : MonoBehaviour
{

public Camera mancam;

public GameObject maincam;

public GameObject revolver;

public GameObject spirits;

public GameObject txt;

public last_10() {
}

public virtual IEnumerator Start() {
    yield return new WaitForSeconds(0.8f);
    maincam.active = true;
    revolver.active = false;
    spirits.active = true;
    // Waits are relative, so this step lands 0.9 seconds after start.
    yield return new WaitForSeconds(0.1f);
    txt.active = true;
    mancam.active = false;
}

public virtual void Update() {
}

public virtual void Main() {
}

}
