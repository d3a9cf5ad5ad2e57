/// <summary>
/// Holds the program's version number as a compile-time string constant.
/// </summary>
public class AMMSettings
{
    public const string VERSION_NUMBER = "1.6";
}
