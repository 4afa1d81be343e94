using UnityEngine;

/// <summary>
/// Image effect base.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour
{

	public Shader shader;

	private Material m_Material;

	// Called when start
	protected virtual void Start()
	{
		// Disable the image effect if the shader can't run on the users graphics card
		if(!SystemInfo.supportsImageEffects)
			enabled = false;

		// A missing or unsupported shader turns the effect off before the material is built from
		// it.
		if (!shader || !shader.isSupported)
			enabled = false;
	}

	protected Material material
	{
		get {
			if (m_Material == null)
			{
				m_Material = new Material(shader);
				m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return m_Material;
		}
	}

	protected virtual void OnDisable()
	{
		// The material is freed on disable, and the next use of material creates it again.
		if (m_Material)
			DestroyImmediate(m_Material);
	}

}
