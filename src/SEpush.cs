/*
 * Plays the audio source attached to this object whenever SeON is called.
 */
using System;
using UnityEngine;

[Serializable]
public class SEpush : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void SeON()
	{
		audio.Play();
	}
}
