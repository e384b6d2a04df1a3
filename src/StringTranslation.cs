/*
 * At start, sets this object's Text to stringRU for a Russian system language and to stringEN
 * otherwise. The object needs a Text component.
 */
using UnityEngine;

public class StringTranslation : MonoBehaviour {

    public string stringRU, stringEN;
    UnityEngine.UI.Text txt;

    void Start ()
    {
        txt = GetComponent<UnityEngine.UI.Text>();
        if(Application.systemLanguage == SystemLanguage.Russian)
        {
            txt.text = stringRU;

        }else if (Application.systemLanguage != SystemLanguage.Russian)
        {
            txt.text = stringEN;
        }	
	}
}
