// A stand-in for TextMeshPro's text component.
namespace TMPro;

/// <summary>
/// Unlike TextMeshPro's abstract TMP_Text, this one can be added directly.
/// </summary>
public class TMP_Text : UnityEngine.Component { public string text; }
