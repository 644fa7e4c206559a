/*
 * Sets up the race models at start from Globals3.ducktype. The player model of that type is kept,
 * each opponent slot e1 to e3 keeps exactly one model, and every other model is passed to
 * DestroyDucks.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowRaceDucks : MonoBehaviour{
public GameObject strongduck;
public GameObject fastduck;
public GameObject flyduck;
public GameObject swimduck;

public GameObject e1strongduck;
public GameObject e1fastduck;
public GameObject e1flyduck;
public GameObject e1swimduck;

public GameObject e2strongduck;
public GameObject e2fastduck;
public GameObject e2flyduck;
public GameObject e2swimduck;

public GameObject e3strongduck;
public GameObject e3fastduck;
public GameObject e3flyduck;
public GameObject e3swimduck;

public virtual void Start(){
 	int ducktype = Globals3.ducktype;
 	
 	// The opponents get the three types the player didn't pick, spread over e1–e3; for example,
 	// type 1 keeps strongduck, e1fastduck, e2flyduck and e3swimduck. A value outside 1–4 destroys
 	// nothing, leaving all sixteen models.
 	if (ducktype == 1)
		DestroyDucks(new GameObject[]{fastduck,flyduck,swimduck,e1strongduck,e1flyduck,e1swimduck,e2strongduck,e2fastduck,e2swimduck,e3strongduck,e3fastduck,e3flyduck});
	if (ducktype == 2)
 		DestroyDucks(new GameObject[]{strongduck,flyduck,swimduck,e1fastduck,e1flyduck,e1swimduck,e2strongduck,e2fastduck,e2swimduck,e3strongduck,e3fastduck,e3flyduck});
	if (ducktype == 3)
 		DestroyDucks(new GameObject[]{strongduck,fastduck,swimduck,e1fastduck,e1flyduck,e1swimduck,e2strongduck,e2flyduck,e2swimduck,e3strongduck,e3fastduck,e3flyduck});
	if (ducktype == 4)
 		DestroyDucks(new GameObject[]{strongduck,fastduck,flyduck,e1fastduck,e1flyduck,e1swimduck,e2strongduck,e2flyduck,e2swimduck,e3strongduck,e3fastduck,e3swimduck});
}

public virtual void DestroyDucks(GameObject[] ducks){
	foreach (GameObject duck in ducks)
		Destroy(duck);
}

} // END ShowRaceDucks
