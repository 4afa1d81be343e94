using System;
using UnityEngine;

///
/// Color Correction Ramp
/// 
/// Attribute to a Camera to Apply a Color effect. Uses a texture ramp to map luminace values to a corrected value. 
/// Designed to be used a part of a Image Effect Stack. 
/// The "Hidden/Color Correction Effect" Shader must be included in the build.
///
	
[ExecuteInEditMode]
[AddComponentMenu ("Image Effects/Color Adjustments/Color Correction (Ramp)")]
public class ColorCorrectionEffect : ImageEffectBase {

	public Texture textureRamp;

	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {		
		// The ramp is rebound every frame, so inspector changes show at once, in edit mode too.
		material.SetTexture ("_RampTex", textureRamp);
		Graphics.Blit( source, destination, material);
	}
}
