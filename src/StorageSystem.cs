using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Saved to PlayerPrefs as JSON through JsonUtility, so only public fields persist.
/// </summary>
[System.Serializable]
public class PlayerData
{
    public int mxvalores = 10;
    public int mxitems = 100;
    public int mxarotd = 100;
    public int money;
    public string username;
    public int[] arrvalores;
    public float sensitivityH;

    public int nivel;
    public int[] arritems;

    public int[] arrAchOfThDe;

    /// <summary>
    /// A private field, so JsonUtility leaves it out.
    /// </summary>
    int i;
    public void fInitTemplate()
    {

        nivel = 0;
        money = 100;
        username = "Name";
        arrvalores = new int[mxvalores];
        for (i = 0; i < mxvalores; i++)
        {
            arrvalores[i] = 0;
        }

        sensitivityH = 2f;
        arritems = new int[mxitems];
        for (i = 0; i < mxitems; i++)
        {

            arritems[i] = 0;

        }

        // Sized by mxitems but filled up to mxarotd; these are equal now, but if mxarotd grows the
        // loop throws.
        arrAchOfThDe = new int[mxitems];
        for (i = 0; i < mxarotd; i++)
        {

            arrAchOfThDe[i] = 0;

        }

    }

}

public class StorageSystem : MonoBehaviour
{
    /// <summary>
    /// A MonoBehaviour should be made with AddComponent, not new.
    /// </summary>
    public StorageSystem()
    {

    }

    public void SaveData(PlayerData playerdata)
    {
        // A null argument is ignored, so nothing is written.
        if (playerdata != null)
        {

            // Create a json with the data.
            string jsonData = JsonUtility.ToJson(playerdata);

            // Stores the json data into the playerprefs.
            PlayerPrefs.SetString("PLAYER_DATA", jsonData);

            // Saving the playerprefs into the device.
            PlayerPrefs.Save();



        }

    }

    /// <summary>
    /// Returns null when nothing has been saved; callers must handle that.
    /// </summary>
    public PlayerData LoadData()
    {
        // If the key has been found.  
        if (PlayerPrefs.HasKey("PLAYER_DATA"))
        {

            // Get the json string from systems PlayerPrefs.  
            string jsonData = PlayerPrefs.GetString("PLAYER_DATA", "No Player Data Found");

            // Create a new data object.  
            return JsonUtility.FromJson<PlayerData>(jsonData);


        }
        return null;

    }



}
