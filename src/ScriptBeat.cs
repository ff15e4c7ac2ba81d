/*
 * An empty Unity component with only a parameterless constructor.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ScriptBeat : MonoBehaviour
{
	public ScriptBeat()
	{
	}
}
