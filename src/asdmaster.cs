using UnityEngine;

public class asdmaster : MonoBehaviour
{
    public PlayerData playerinfo;
    StorageSystem storer;
    public bool isPC;
    public bool isAndroid;
    public GameObject androidCanvasasd;
    public string[] arrachiev;
    public AudioSource[] arrgritos;


    void Awake()
    {
        playerinfo.nivel=0;
        // Keeps this object across scene loads, so other scripts can find it by its tag.
        DontDestroyOnLoad(this);
        androidCanvasasd.SetActive(false);
        playerinfo=new PlayerData();
        playerinfo.Restart();
        storer=new StorageSystem();
        // Saved progress, if any, replaces the fresh defaults set by Restart.
        Load();
    }
    public void Load()
    {
        if(storer.Read()!=null)
        {
            playerinfo=storer.Read();
        }
    }
    public void Save()
    {
        storer.Save(playerinfo);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
