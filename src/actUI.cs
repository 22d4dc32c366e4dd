/*
 * Sets this object's Text to "Level " plus the stored player level, once on wake.
 */
using UnityEngine.UI;
using UnityEngine;

public class actUI : MonoBehaviour
{
    asdmaster m;
    void Awake()
    {
        m=GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        GetComponent<Text>().text="Level "+m.playerinfo.nivel;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
