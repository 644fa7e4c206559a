/*
 * Shows the swim level label in English or French, rebuilt every frame from Globals.swimxp.
 */
using System;
using UnityEngine;

[Serializable]
public class SwimmingText : MonoBehaviour
{
    public DynamicText tm;
    public bool shorthand;
    public virtual void Update()
    {
        string swim = MultiTranslate("Swim", "Nager");
        // The level is XP divided by 10 and floored, so 157 XP shows level 15; shorthand switches
        // "Level" to "Lvl".
        tm.SetText(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(swim, ": "), (!shorthand ? "Level " : "Lvl ")), Mathf.Floor((float)(Globals.swimxp / 10))));
    }

    public virtual string MultiTranslate(string english, string french)
    {
        // French text is used only when the language is French; every other language gets English.
        return G.language != Languages.English ? (G.language != Languages.French ? english : french) : english;
    }
}
