/*
 * Holds serialized per-glyph quad corners, UVs, advance and channel.
 */
using System;

[Serializable]
public class tk2dFontChar
{
	public UnityEngine.Vector3 p0, p1, uv0, uv1;
	public bool flipped;
	public UnityEngine.Vector2[] gradientUv;
	public float advance;
	public int channel;
}
