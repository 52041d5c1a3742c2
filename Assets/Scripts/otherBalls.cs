using UnityEngine;
using System.Collections;
[System.Serializable]
public class otherBalls : MonoBehaviour
{
	/**
	 *the shot's and the groups' state, read and written by whiteball
	 */
	public static bool istriger = false;
	public static bool first_time_ball_inpocket = false;
	public static bool is_solid = true;
	public static int counter1 = 0;
	public static int counter2 = 0;
	/**
	 * A ball drops into a pocket: its icon hides; in two player mode the first one
	 * decides the groups for the shooter, and each one counts for its group's player.
	 * The 8-ball ends the game.
	 **/
	#region OnTriggerEnter
	public void  OnTriggerEnter ( Collider other  ){
		// Only the pocket trigger named "abyss" counts as a potted ball.
		if (other.gameObject.name!="abyss")
			return;
		istriger=true;
		((GUITexture)GameObject.Find(name+"_icon").GetComponent (typeof(GUITexture))).enabled=false;
		whiteball white=(whiteball)GameObject.Find("white").GetComponent (typeof(whiteball));
		if (tag=="8ball"){
			white.GameOverShow();
			return;
		}
		if (Button_Click_Listener.is_Oneplayer)
			return;
		// whiteball has passed the turn at the first contact: the shooter is the other player.
		if (!first_time_ball_inpocket){
			first_time_ball_inpocket=true;
			// Example: player 1 shoots (is_firstplayer is now false) and pots a solid. is_solid =
			// true == true, so is_solid true means player 1 holds solids.
			is_solid = (tag=="ball_solid") == !whiteball.is_firstplayer;
			white.solid.active=is_solid;
			white.strip.active=!is_solid;
		}
		// counter1 counts player 1's group and counter2 the other group; whiteball checks each
		// against 7.
		if ((tag=="ball_solid") == is_solid)
			counter1++;
		else
			counter2++;
	}
	#endregion
}
