/*
 * Crop settings drawn by CropRenderer after the post-processing stack; x and y default to 0, width
 * and height to 1.
 */
using System;
using UnityEngine.Rendering.PostProcessing;

[Serializable]
[PostProcess(typeof(CropRenderer), PostProcessEvent.AfterStack, "Custom/Crop")]
public sealed class Crop : PostProcessEffectSettings
{
	public FloatParameter x = new();
	public FloatParameter y = new();
	public FloatParameter width = new() { value = 1f };
	public FloatParameter height = new() { value = 1f };
}
