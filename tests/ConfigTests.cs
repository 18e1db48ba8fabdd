/*
 * Checks the configuration class C: how often its random voice lines come, which audio and voice
 * paths it builds from names, that texture names are new on each call, and how in-app purchase ids
 * follow the platform and a store code set on the Java side.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ConfigTests : EngineTest
{
  [Fact]
  public void VoiceLinesComeOnEveryFourthCallEachWithItsOwnCount()
  {
    var editLines = new HashSet<string>();
    for (var call = 0; call < 200; call++)
    {
      // A selfie voice line comes on calls 0, 4, 8 and so on; calls 1 to 3 give no Common path.
      Assert.Equal(call % 4 == 0, C.GetRandomVOselfie().StartsWith("Audios/VoiceOver/Common/"));
      // The edit line is asked for only on even calls, so its own count runs 0, 1, 2… and every
      // fourth of those, calls 0, 8, 16 here, gives a line; this shows it keeps a count apart from
      // the selfie one.
      if (call % 2 == 0)
      {
        var edit = C.GetRandomVOedit();
        Assert.Equal(call % 8 == 0, edit != string.Empty);
        if (edit != string.Empty)
        {
          editLines.Add(edit);
        }
      }
    }
    // The 25 edit lines that come in 200 calls are all among these three.
    Assert.Equal(new HashSet<string> { "Audios/VoiceOver/Common/1 - I love it", "Audios/VoiceOver/Common/3 - big surprise",
      "Audios/VoiceOver/Common/6 - very nice" }, editLines);
  }

  [Fact]
  public void FilterVoicesAndAudioPaths()
  {
    Assert.Equal(string.Empty, C.GetOpenMouthFilterVoice(9));
    Assert.Equal("Audios/VoiceOver/Filter/10-2 butterflies", C.GetCloseMouthFilterVoice(9));
    Assert.Equal("Audios/FilterBGM/Happy Day", C.GetFilterAudioPath("Happy Day.mp3"));
    Assert.Equal("Audios/VoiceOver/VO_logo", C.GetVoiceOverAudioPath("VO_logo.mp3"));
  }

  [Fact]
  public void TextureNamesAreNewEachCallInAFolderThatExists()
  {
    var first = C.GetTextureName(C.TEX_KEY_PHOTO);
    Assert.NotEqual(first, C.GetTextureName(C.TEX_KEY_PHOTO));
    Assert.StartsWith(C.TEX_KEY_PHOTO + "__", Path.GetFileName(first));
    Assert.True(Directory.Exists(Path.GetDirectoryName(first)));
  }

  [Fact]
  public void IapIdsDependOnThePlatformAndItsStoreCode()
  {
    // With the platform at its start value, the no-ads item has an empty id.
    Assert.Equal(string.Empty, C.GetIAPID(C.IAP_ITEM_NOADS_KEY));
    Application.platform = RuntimePlatform.Android;
    Assert.Equal("com.example.rainbow_lensselfie.noads", C.GetIAPID(C.IAP_ITEM_NOADS_KEY));
    // The store code is set as a static field on the Java class the helper gives, and it changes
    // the form of the comic id.
    AndroidHelper.getIapManagerAndroidObject().SetStatic("platformCode", 32);
    Assert.Equal("com.example.rainbow_lens_selfie.stories", C.GetIAPID(C.IAP_ITEM_COMIC_KEY));
    Assert.Equal(string.Empty, C.GetIAPID("unknown"));
  }
}
