/*
 * Scrolls this cloud left by the linked duck's current xspeed each frame, so clouds speed up with
 * the duck. A cloud that passes x -12 is moved 24 units right and given a new height. With integer
 * arguments, Random.Range returns a whole-number height from -2 to 4, since its upper bound is
 * exclusive.
 */
using UnityEngine;

[System.Serializable]
public class RunningCloud : MonoBehaviour {

	public RunningDuck dc;
	
	public void  Start (){}
	
	public void  Update (){
		var  p = transform.position;
		p.x = transform.position.x - dc.xspeed;
		transform.position = p;
		if(transform.position.x < -12)
		{
			var  p1 = transform.position;
			p1.x = transform.position.x + 24;
			transform.position = p1;
			var  p2 = transform.position;
			p2.y = UnityEngine.Random.Range(-2, 5);
			transform.position = p2;
		}
	}
}
