/// <summary>
/// Kinds of scene content; Texture goes with a picked image's path.
/// </summary>
public enum ContentType
{
  Texture
}
