/*
 * Prepares the sibling VideoPlayer and passes its completion on to the latest callback given.
 */
using System;
using UnityEngine.Video;

public class PreparableVideo : Preparable
{
	Action _onPrepared;

	public override void Prepare(Action onPrepared)
	{
		_onPrepared = onPrepared;
		var player = GetComponent<VideoPlayer>();
		// Unsubscribing first keeps repeat calls from firing twice.
		player.prepareCompleted -= OnPrepareCompleted;
		player.prepareCompleted += OnPrepareCompleted;
		player.Prepare();
	}

	void OnPrepareCompleted(VideoPlayer source) => _onPrepared();
}
