/// <summary>
/// A popup window that keeps only PopWindow's close behaviour.
/// </summary>
public class FullStoreWindow : PopWindow
{
}
