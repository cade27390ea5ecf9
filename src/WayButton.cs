/*
 * On click, sends the hero to the fixed point (40, 20) through AutoWay.
 */
using UnityEngine;

public class WayButton : MonoBehaviour {
    
    void OnClick() 
	{
		
		Hero.MyHero.heroController.AutoWay(new Vector2(40, 20));
	}
}
