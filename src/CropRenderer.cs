/*
 * Post-processing pass that copies the frame through the crop shader, handing it the Crop
 * settings' position and size as four floats.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public sealed class CropRenderer : PostProcessEffectRenderer<Crop>
{
	public override void Render(PostProcessRenderContext context)
	{
		var sheet = context.propertySheets.Get(Shader.Find("Hidden/Custom/Crop"));
		// These property names must match the ones the shader declares.
		sheet.properties.SetFloat("_X", settings.x);
		sheet.properties.SetFloat("_Y", settings.y);
		sheet.properties.SetFloat("_Width", settings.width);
		sheet.properties.SetFloat("_Height", settings.height);
		RuntimeUtilities.BlitFullscreenTriangle(context.command, context.source, context.destination, sheet, 0);
	}
}
