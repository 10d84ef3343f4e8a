using System;
using UnityEngine;

// An asset to load before its fragment shows.
public abstract class Preparable : MonoBehaviour
{
	public abstract void Prepare(Action onPrepared);
}
