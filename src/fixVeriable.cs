/*
 * Static state shared by the game's scripts: sound flags, the coin total, pause and fuel values,
 * the chosen car and world, vehicle motor limits, the reward amount and the temporary unlock
 * index, plus share and link text.
 */
using UnityEngine;
public class fixVeriable : MonoBehaviour {
		public static bool volume =true;
		public static int CoinCollect;
		public static bool isPause;
		public static int fuelCount;
		public static bool music = true;
		/// <summary>
		/// Starts null; cameraFollow.Awake calls Equals on it, so it must be set before a gameplay
		/// scene loads.
		/// </summary>
		public static string currentPlayer;
		public static string currentversion = "1.1.4";
		public static float topMotorRacingSpeed=-2500;
		public static float topMotorBreakingSpeed=2500;
        public static int rewardedAmount;
        public static int currentworld;
        public static int unlocktempCar;

        public static string likeOnFacebook="https://www.facebook.com/ExampleGameStudio";
		public static string visitOurWebsite="http://www.gamestudio.example";
		
		public static string shareEmailTo="android-hillclimb@gamestudio.example";
		public static string shareSubject="Feedback on Off Road Climbing – Car Racing";
		public static string shareBody="Feedback on Off Road Climbing – Car Racing\n\n\n\n\n\n\n \n\nCopyright © 2015 Example Game Studio\nhttp://www.gamestudio.example \n";
		
		

}
