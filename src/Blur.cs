/*
 * Post-processing settings holding a single blur size that starts at 3.
 */
using System;
using UnityEngine.Rendering.PostProcessing;

[Serializable]
public sealed class Blur : PostProcessEffectSettings
{
	public FloatParameter BlurSize = new() { value = 3f };
}
