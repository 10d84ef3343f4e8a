/*
 * Prepares every referenced Preparable and counts their completion callbacks; once all have
 * reported, it calls the caller's callback after loadDelay seconds.
 */
using UnityEngine;
using System;
using Pixelplacement;

// A self-contained narrative unit, that has to prepare the various kinds of preparable assets that it references
public class Fragment : DisplayObject
{
    public Preparable[] preparables;
    public float loadDelay = 0f;
    private int nPrepared;
    
    public void Prepare(Action onPrepared) {
        // With nothing to prepare, the callback still waits loadDelay.
        if (preparables.Length == 0) {
            CallAfterDelay(onPrepared);
        }
        else {
            // Reset so each call counts afresh.
            nPrepared = 0;
    
            foreach(Preparable preparable in preparables)
                preparable.Prepare(() => { Debug.Log("Prepared: " + preparable.name); OnSinglePrepared(onPrepared); });
        }
    }
    
    public void Prepare()
    {
        Prepare(() => {});
    }
    
    private void OnSinglePrepared(Action onAllPrepared)
    {
        nPrepared++;
        // The last report, for example the third of three, triggers the callback.
        if (nPrepared == preparables.Length)
            CallAfterDelay(onAllPrepared);
    }

    private void CallAfterDelay(Action callback)
    {
        Utility.SetTimeout(callback, loadDelay);
    }
}
