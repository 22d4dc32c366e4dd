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
        playerinfo.fInitTemplate();
        storer=new StorageSystem();
        // Saved progress, if any, replaces the fresh defaults set by fInitTemplate.
        Load();
    }
    public void Load()
    {
        if(storer.LoadData()!=null)
        {
            playerinfo=storer.LoadData();
        }
    }
    public void Save()
    {
        storer.SaveData(playerinfo);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
