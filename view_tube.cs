/*
 * Each time the renderer becomes visible to a camera, plays scare_sound1 and enables the FOV
 * component on cam.
 */
using System;
using UnityEngine;

[Serializable]
public class view_tube : MonoBehaviour
{
    public GameObject scare_sound1;

    public GameObject cam;

    public view_tube()
    {
    }

    public virtual void OnBecameVisible()
    {
        this.scare_sound1.audio.Play();
        ((Behaviour)cam.GetComponent(typeof(FOV))).enabled = true;
    }
}
