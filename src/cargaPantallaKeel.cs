/*
 * On wake, hides the Android canvas when isAndroid is set, adds one to the counter at index id and
 * saves at once.
 */
using UnityEngine;


public class cargaPantallaKeel : MonoBehaviour
{
    asdmaster m;
    public int id;
    void Awake()
    {
        m=GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        if(m.isAndroid)
        {
            m.androidCanvasasd.SetActive(false);
        }
        m.playerinfo.arrAchOfThDe[id]+=1;
        m.Save();

    }
    

    // Update is called once per frame
    void Update()
    {
        
    }
}
