/*
 * Queues callbacks with due times and runs each once from a lazily created object's Update, as
 * soon as Time.time reaches it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Timeouts run in its Update: browser builds have no threads.
public class Utility : MonoBehaviour
{
	static Utility _instance;
	readonly List<(float time, Action callback)> _timeouts = new();

	public static void SetTimeout(Action callback, float delay)
	{
		if (!_instance) _instance = new GameObject("Utility").AddComponent<Utility>();
		_instance._timeouts.Add((Time.time + delay, callback));
	}

	void Update()
	{
		var due = _timeouts.FindAll(t => t.time <= Time.time);
		// Due entries leave the list before running, so a callback that adds a timeout waits at
		// least a frame.
		_timeouts.RemoveAll(due.Contains);
		due.ForEach(t => t.callback());
	}
}
