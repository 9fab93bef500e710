/// <summary>
/// Names three session login modes, numbered 0 to 2, involving SSO.
/// </summary>
public enum FacebookSessionLoginBehavior
{
    SSO_ONLY = 0,
    SSO_WITH_FALLBACK = 1,
    SUPPRESS_SSO = 2,
}
