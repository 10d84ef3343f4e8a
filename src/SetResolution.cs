/*
 * Requests the configured screen size and mode whenever the component is enabled, in the editor as
 * well as in play.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SetResolution : MonoBehaviour
{
    public int width = 800;
    public int height = 600;
    public bool fullscreen = false;
    
    void OnEnable()
    {
        Screen.SetResolution(width, height, fullscreen);
    }

    void Update()
    {
    }
}
