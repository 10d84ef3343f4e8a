/*
 * Shows one Fragment at a time: Goto prepares the target behind a loading screen, then after
 * loadDelay hides every other fragment, shows the target and fires onLoadFragment.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class Sequencer : MonoBehaviour
{
	public int currentIndex = 0;
	public float loadDelay = 3f;
	public Fragment[] fragments;
	public UnityEvent onLoadFragment;
	public GameObject loadingScreen;

	void Start()
	{
		Goto(currentIndex);
	}

	void Update() {
	}

	[NaughtyAttributes.Button]
	public void Next()
	{
		Goto((currentIndex + 1) % fragments.Length);
	}

	[NaughtyAttributes.Button]
	public void Previous()
	{
		// Adding the length keeps the index nonnegative, so stepping back from 0 of 3 wraps to 2.
		Goto((currentIndex - 1 + fragments.Length) % fragments.Length);
	}

	public void Goto(int i)
	{
		// In edit mode, preparation and the loading screen are skipped.
		if (!Application.isPlaying)
		{
            OnPrepared(i);
		}
		else
		{
			if (loadingScreen) loadingScreen.SetActive(true);
			fragments[i].Prepare(() => OnPrepared(i));
		}
	}

    public void RestartGame()
    {	                      
        SceneManager.LoadScene("_Main");
    }

	void OnPrepared(int i)
	{
		currentIndex = i;
		
		Utility.SetTimeout(SoloCurrent, loadDelay);
	}	

	void SoloCurrent()
	{
		for (int i = 0; i < fragments.Length; i++)
		{
			// Fragments are compared by reference, so an entry listing the current fragment again
			// stays shown.
			if (fragments[i] != fragments[currentIndex])
			{
				fragments[i].SetActive(false);
			}
		}
		fragments[currentIndex].SetActive(true);
		
		if (loadingScreen) loadingScreen.SetActive(false);
		onLoadFragment.Invoke();
	}
}
