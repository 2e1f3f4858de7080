/// <summary>
/// Resource kinds, with None at ordinal 0 followed by eight others.
/// </summary>
public enum ResourceType
{
    None,
    Model,
    Audio,
    Effect,
    Texture,
    SceneObject,
    AnimationClip,
    StandMaterial,
    Mesh,
}
