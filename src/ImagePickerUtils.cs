using ImageAndVideoPicker;

/// <summary>
/// Picks a photo from the gallery and takes it to the photo editor.
/// </summary>
public class ImagePickerUtils : Singleton<ImagePickerUtils>
{
  /// <summary>
  /// A cancelled pick does nothing.
  /// </summary>
  public void PickOneImage()
  {
    var path = Gallery.PickImage();
    if (string.IsNullOrEmpty(path))
    {
      return;
    }
    var sceneData = new SceneData();
    sceneData.SceneContent = path;
    sceneData.ContentType = ContentType.Texture;
    Singleton<GameMgr>.Instance.SetSceneData(C.PHOTO_EDIT_SCENE, sceneData);
    LoadingSceneScript.DELAY_TIME = C.SCENE_LOADING_TIME;
    LoadingSceneScript.SCENE_NAME = C.PHOTO_EDIT_SCENE;
    Singleton<GameMgr>.Instance.LoadScene(C.LOADING_SCENE_NAME);
  }
}
