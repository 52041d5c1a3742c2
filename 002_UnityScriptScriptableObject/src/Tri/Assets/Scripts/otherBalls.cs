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
}
