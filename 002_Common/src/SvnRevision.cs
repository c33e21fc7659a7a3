/// <summary>
/// Class to hold the revision of Svn at the time of the checkout.
/// NOTE: You MUST make sure the Svn client doesn't cache this file.
/// </summary>
public class SvnRevision
{
    /// <summary>
    /// The SVN revision.
    /// </summary>
    public static string Value = "$Revision: 42287 $";
}
