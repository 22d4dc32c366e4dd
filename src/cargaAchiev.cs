/*
 * Appends one line to txt for each nonzero counter, pairing it with the label at the same index in
 * arrachiev.
 */
using UnityEngine.UI;
using UnityEngine;

public class cargaAchiev : MonoBehaviour
{
    public Text txt;
    int i;
    asdmaster m;
    void Awake()
    {
        m=GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        // The loop runs up to mxarotd, so both arrays need at least that many entries.
        for(i=0;i<m.playerinfo.mxarotd;i++)
        {
            if(m.playerinfo.arrAchOfThDe[i]!=0)
            {
                txt.text=txt.text+m.arrachiev[i]+" "+m.playerinfo.arrAchOfThDe[i]+" times\n";
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
