/// <summary>
/// Class to hold the build status.
/// </summary>
public class BuildStatus
{
    /// <summary>
    /// The build status.
    /// </summary>
    public static string Value = "Alpha";
}
