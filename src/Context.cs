/// <summary>
/// The current land's asset name, static, so one value for the whole process.
/// </summary>
public static class Context
{
    public static string CurrentLand;
}
