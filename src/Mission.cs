/*
 * Holds the fixed game data as parallel arrays. Mission text, time, laps, reward and AI count are
 * indexed by level (10 each), while car price and ownership are indexed by car (4 each).
 * GameManager and MissionComplete each create their own instance, so every instance starts from
 * these defaults.
 */
using UnityEngine;

public class Mission  {
	public string defaultString = "SELECT YOUR LEVEL !!!" +
		"\nNOTE : TAP THE IMAGE TO VIEW MISSION'S DETAIL";
	public string selectAgain = "THIS IS LOCKED LEVEL";
	public string[] mision = new string[]{
		"You have to conquer and finish the steep terrain in 60 seconds."
		, "You have to overcome the sloping road and some obstacles. Make sure that you finish stage ahead in 60 seconds."
		, "You have 60 second to overcome and finish the sloping roads. Use Nitro to speed up faster."
		, "In 90 seconds, you have to run across the slope and conquer a required height. Do not forget to use Nitro to speed up your mision."
		, "Overcome the slopes, avoid burning places and finish your mission in 60 seconds."
		,"You have 60 seconds to pass a strait road, because the two roadsides is abyss. Be careful, or you'll fall down"
		, "Your mission is overcome the terrain with flowing waterfall in 90 seconds."
		, "You just have 30 seconds to conquer and safely finish the terrain as quickly as possible."
		, "With slanting terrain and numerous obstacles, you have to overcome all and finish in 60 seconds. " 
		,"You must conquer a required height, pass the slopes and avoid the obstacles on the road. You have 90 seconds to finish all."
	};

	/// <summary>
	/// Entry i in timeMission, lapMission, moneyMission and missionAI all describe level i, so
	/// these arrays must stay the same length and order as mision.
	/// </summary>
	public  int[] timeMission = new int[] {60, 60, 60, 90, 60 , 60, 90, 30,60, 90};
	public int[] lapMission = new int[] { 2, 1, 1, 2, 2 , 3 ,1, 2 ,2, 4};
	public int[] moneyPriceCar = new int[] {0, 1000, 5000, 10000 };
	public int[] moneyMission = new int[] {500, 600, 700, 800,900,1000,1100,1200,1300,1400};
	/// <summary>
	/// GameManager spawns this many AI cars; level index 7 asks for 6, so its AI arrays need at
	/// least six slots.
	/// </summary>
	public int[] missionAI = new int[] {0, 1, 2, 0 ,0 ,4 ,0 ,6 ,0, 0};
	public string[] status = new string[]{
		"AI WIN",
		"TIME OUT"
	};

	public 	bool[] MyCars = new bool[]{
		true ,false, false, false
	};
	/// <summary>
	/// Sets ownership only on this instance; another new Mission still starts with only car 0
	/// owned.
	/// </summary>
	public void BuyCar(int curCar){
		MyCars [curCar] = true;
	}
}
