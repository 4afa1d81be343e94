using System;
using UnityEngine;

///
/// Grayscale
/// 
/// Attribute to a Camera to Apply a Grayscale effect. Uses a texture ramp to map luminace values to a new grayscale value. 
/// Designed to be used a part of a Image Effect Stack. 
/// The "Hidden/Grayscale Effect" Shader must be included in the build.
///

[ExecuteInEditMode]
[AddComponentMenu ("Image Effects/Color Adjustments/Grayscale")]
public class GrayscaleEffect : ImageEffectBase {

	public Texture textureRamp;
	public float rampOffset;
	
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {	
		material.SetTexture ("_RampTex", textureRamp);
		// Both values are pushed every frame, so edits to rampOffset or the ramp show immediately.
		material.SetFloat ("_RampOffset", rampOffset);
		Graphics.Blit (source, destination, material);
	}
}
