/// <summary>
/// The short name that the scripts use for GameConfig.
/// </summary>
public class C : GameConfig
{
}
