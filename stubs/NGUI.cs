// Stand-in for the NGUI widgets the scripts use: UISlider (health bars) and UISprite.
using System;
using UnityEngine;

public class UISlider : MonoBehaviour
{
	float value = 1f;

	// Clamped to 0..1, as NGUI clamps it.
	public float sliderValue { get { return value; } set { this.value = Math.Clamp(value, 0f, 1f); } }
}

public class UISprite : MonoBehaviour
{
}
