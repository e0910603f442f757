public static class TreeViewExtensions
{
}
