/*
 * Acts as a seed shop button and counter. The blue flag chooses between normal seeds, at 1 coin
 * each, and blue seeds, at 10 coins each. Start clamps negative counts to 0. Update shows the
 * owned count, and each click buys one seed if enough coins remain.
 */
using System;
using UnityEngine;

[Serializable]
public class HowManySeeds : MonoBehaviour
{
    public TextMesh tm;

    public bool blue;

    public virtual void Start()
    {
	    // This clamp runs only once, in Start. Later changes are not checked here.
	    if (Globals.seed<0) {
	        Globals.seed = 0;
	    }	
	    if (Globals.blueseed<0) {
	        Globals.blueseed = 0;
	    }
    }

    public virtual void Update() {
        if (!blue) {
    	    tm.text = MultiTranslate("Amount Owned", "Quantité déjà possédée") + ": " + Globals.seed;
    	} else {
    	    tm.text = MultiTranslate("Amount Owned", "Quantité déjà possédée") + ": " + Globals.blueseed;
    	}
    }
    
    public virtual void OnMouseDown()
    {
	    if (!blue) {
		    // With too few coins the click does nothing and shows no message.
		    if (Globals.coins >= 1) {
			    Globals.coins = Globals.coins - 1;
			    Globals.seed = Globals.seed + 1;
			}
		} else {
		    if (Globals.coins >= 10) {
			    Globals.coins = Globals.coins - 10;
			    Globals.blueseed = Globals.blueseed + 1;
			}
		}
    }

    /// <summary>
    /// Any language other than French or English returns the English text.
    /// </summary>
    public virtual string MultiTranslate(string english, string french) {
	    if (G.language==Languages.English) {
			return english;
		}
	    if (G.language==Languages.French) {
			return french;
		}
		return english;
    }
}
