// Plays the engine's part: builds a scene, runs frames.
using UnityEngine;
using UnityEngine.Video;

// Five one-second frames per step let each switch and its loading play out.
var sequencer = Program.BuildScene();
Play(); sequencer.Previous(); Play(); sequencer.Next(); Play(); sequencer.Next(); Play();

void Play() { for (int i = 0; i < 5; i++) GameObject.Frame(1); }

public partial class Program
{
	public static Sequencer BuildScene()
	{
		// AddComponent sends OnEnable at once, so that call sees none of the fields set below.
		var sequencer = new GameObject("Sequencer").AddComponent<Sequencer>();
		sequencer.loadingScreen = new GameObject("Loading screen");
		sequencer.onLoadFragment = new();
		// The index is read when the event fires, not when the listener is added.
		sequencer.onLoadFragment.AddListener(() => Debug.Log("Shown: " + sequencer.fragments[sequencer.currentIndex].name));
		sequencer.fragments = new Fragment[3];
		for (int i = 0; i < 3; i++)
		{
			var fragment = sequencer.fragments[i] = new GameObject("Fragment " + i).AddComponent<Fragment>();
			// PreparableVideo finds this player by GetComponent, so it must share the fragment's
			// object.
			fragment.gameObject.AddComponent<VideoPlayer>();
			fragment.preparables = new Preparable[] { fragment.gameObject.AddComponent<PreparableVideo>() };
		}
		return sequencer;
	}
}
