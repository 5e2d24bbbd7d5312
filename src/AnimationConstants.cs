/// <summary>
/// Shared animation timings as compile-time float constants, read directly without any instance.
/// </summary>
public static class AnimationConstants
{
    public const float ENERGIZE_DURATION = 0.085f;
    /// <summary>
    /// A unitless factor rather than a duration, unlike the other values here.
    /// </summary>
    public const float ENERGIZE_CONFLICTED_TIME_MULTIPLIER = 2.45f;

    public const float DEENERGIZE_DURATION = 0.2f;
    public const float ROTATION_DURATION = 0.125f;

    public const float WIN_ENERGIZE_DURATION = 0.1f;
    public const float WIN_DEENERGIZE_DURATION = 0.5f;

    public const float HINT_ANIMATION_DURATION = 1f;
}
