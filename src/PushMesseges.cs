/*
 * Holds static pools of player-facing message text, grouped as gameplay tips, new-content prompts
 * and come-back reminders.
 */
using UnityEngine;

public class PushMesseges : MonoBehaviour {
	
	/// <summary>
	/// Seven tips; being static, they are shared by all instances and readable without one.
	/// </summary>
	public static string[] Dailymasseges ={
		"Did you know you could unlock cars for a shorts time by watching videos?",
		"Different cars have different perks,try them all and find your best ride !",
		"New obstacles and challenges are unlocked with each level",
		"Collect coins to unlock new cars and worlds!",
		"Finish level 15 of any world to unlock the next world for free !",
		"Perform crazy stunts and earn bonus coins!",
		"Get coins for free by clicking on Get Coins button on main menu!"
	};

	/// <summary>
	/// Two prompts about new levels and challenges.
	/// </summary>
	public static string[] newMasseges ={
		"Hey, you didn't try the awesome new level ! Come Play it now !",
		"New challenges await you on the next climbs !"
	};

	/// <summary>
	/// Four reminders inviting the player back to drive.
	/// </summary>
	public static string[] interactMesseges ={
		"Hey, your cars are missing you.",
		"Lets go for an off-road drive !",
		"Come on, lets go for another climb.",
		"Lets drive to new heights keeping your neck upright !"
	};
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
