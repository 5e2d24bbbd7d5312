/*
 * Serializable color-configuration entries, held in a list by a ScriptableObject asset that the
 * Unity editor can create from its Create menu.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Without this attribute, Unity would not save the ColorConfig entries in the container asset or
/// show them in the Inspector.
/// </summary>
[System.Serializable]
public class ColorConfig
{
    public string name;
    public List<Color> foregroundOnColors;
    public List<Color> conflictedColors;
    public Color foregroundOffColor;
    public Texture backgroundTexture;
    public Color backgroundColor;
    public List<ParticleSystem> particles;
}

[CreateAssetMenu(fileName = "ColorConfigContainer", menuName = "Game/ColorConfigContainer")]
public class ColorConfigContainer : ScriptableObject
{
    public List<ColorConfig> colorConfigs;
}
