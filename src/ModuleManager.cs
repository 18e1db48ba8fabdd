/// <summary>
/// Keeps the module that the player is in.
/// </summary>
public class ModuleManager : Singleton<ModuleManager>
{
  public string CurrentModule;

  public void EnterModule(string moduleName, bool isSubModule)
  {
    Log.d("Leave module " + CurrentModule + ", enter " + moduleName);
    CurrentModule = moduleName;
  }
}
