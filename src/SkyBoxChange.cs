/*
 * Sets the scene's skybox and fog once at start from the SelectMission value saved when a mission
 * was launched.
 */
using UnityEngine;

public class SkyBoxChange : MonoBehaviour {
  public Material defaultSkybox;
  public Material withoutFog_Skybox;
  public Material weatherSkybox;
  public Material nightSkybox;
  public Material sunnySkybox;
  public Material eveningSkybox;
  void Start() {
    // Missions 1 and 2 share the sunny sky; 6, 7 and any unlisted value fall through to the
    // default.
    if (PlayerPrefs.GetInt("SelectMission") == 1 || PlayerPrefs.GetInt("SelectMission") == 2)
      RenderSettings.skybox = sunnySkybox;
    else if (PlayerPrefs.GetInt("SelectMission") == 3)
      RenderSettings.skybox = weatherSkybox;
    else if (PlayerPrefs.GetInt("SelectMission") == 4)
      RenderSettings.skybox = nightSkybox;
    else if (PlayerPrefs.GetInt("SelectMission") == 5)
      RenderSettings.skybox = eveningSkybox;
    else if (PlayerPrefs.GetInt("SelectMission") == 8)
      RenderSettings.skybox = withoutFog_Skybox;
    else
      RenderSettings.skybox = defaultSkybox;

    // Fog is on only for missions 6 and 7, so mission 6 gets the default sky with fog.
    if ((PlayerPrefs.GetInt("SelectMission") > 5) && (PlayerPrefs.GetInt("SelectMission") < 8)) {
      RenderSettings.fog = true;
    } else {
      RenderSettings.fog = false;
    }
  }
  void Update() {
  }
} // class
