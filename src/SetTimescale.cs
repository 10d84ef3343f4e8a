/*
 * Overrides game speed while enabled and restores the earlier speed and physics step when
 * disabled.
 */
using UnityEngine;

public class SetTimescale : MonoBehaviour
{
    public float timeScale = 1;
    public float fixedTimestepRelative = 0.02f;
    [Readonly, SerializeField] private float _initTimeScale;
    private float _initFixedTimestepRelative;


    void OnEnable()
    {
        _initTimeScale = Time.timeScale;
        // Stored per unit of time scale so it can be rescaled on restore.
        _initFixedTimestepRelative = Time.fixedDeltaTime / Time.timeScale;
    }


    void OnDisable()
    {
        Time.timeScale = _initTimeScale;
        Time.fixedDeltaTime = _initFixedTimestepRelative * _initTimeScale;
    }


    void Update()
    {
        Time.timeScale = timeScale;
        // Scaling the step keeps physics steps per real second steady: at 0.5 speed, 0.02 becomes
        // 0.01.
        Time.fixedDeltaTime = fixedTimestepRelative * timeScale;
    }
}
