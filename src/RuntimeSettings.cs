/// <summary>
/// Holds one export folder path in a static property, shared across the whole process.
/// </summary>
public static class RuntimeSettings
{
public static string ExportFolder
{
get;
set;
}
}
