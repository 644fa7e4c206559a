/*
 * Shows the coin count, with the label in English or French, and refreshes it every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class HowManyCoins : MonoBehaviour
{
    public TextMesh tm;

    public virtual void Update()
    {
	    tm.text = MultiTranslate("Coins", "Pièces") + ": " + Globals.coins;
    }

    /// <summary>
    /// Any language other than English or French falls back to the English text.
    /// </summary>
    public virtual string MultiTranslate(string english, string french)
    {
	    if (G.language==Languages.English) {
			return english;
		}
	    if (G.language==Languages.French) {
			return french;
		}
		return english;
    }
    
}
