public enum ViewMode
{
  None,
  List
}
