using System;
using UnityEngine;

/// <summary>
/// Start and Update are empty; attaching this component changes nothing.
/// </summary>
[Serializable]
public class NewBehaviourScript : MonoBehaviour
{	
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
	}
}
