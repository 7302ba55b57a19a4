/// <summary>
/// Holds one compile-time string constant naming this module for other code.
/// </summary>
internal struct Defines
{
    public const string ModuleName = "SYSTEMCONFIG";
}
