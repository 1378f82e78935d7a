using UnityEngine;
using System;

	/// <summary>
	/// Each value names one menu page, and curScreen holds the page that is currently showing.
	/// </summary>
	[Serializable]
	public enum CUR_SCREEN {
		MAIN_MENU,
		LEVEL_SELECT,
		SETTINGS,
		ABOUT,
		INSTRUCTIONS
	}

	[Serializable]
	public class mainMenu : MonoBehaviour
    {
		public static int SCREEN_WIDTH;
		public static int SCREEN_HEIGHT;
		private bool isLoading;
		/// <summary>
		/// Statics are kept across scene loads, so values set here can still be read after the game
		/// scene starts.
		/// </summary>
		public static int bestHighScore;
		public static int totalCoins;
		public static CUR_SCREEN curScreen;
		public static int BUTTON_W;
		public static int BUTTON_H;
		public static int BUTTON_X;
		public static int BUTTON_Y_DISP;
		public static int BUTTON_Y_START;
		private Rect backBtnRect;
		private Texture2D bgTex;
		/* Loading text to be displayed when the game is loading the appropiate level */
		public static Texture2D loadingText;
		private Texture2D aboutTex;
		private Texture2D blackFillTex;
		private Texture2D gameNameTex;
		private float gameNameOutPos;
		private float gameNameInPos;
		private float gameNamePos;
		private float nextGameNamePos;
		public static Font font1;
		public static Font font2;
		public static Font fontLevelPrice;
		public static GUIStyle btnStyle;
		public static GUIStyle btnShadowStyle;
		public static GUIStyle settingsValueStyle;
		public static GUIStyle messageBoxText;
		private GUIStyle centerAlignSmallText;
		private GUIStyle levelPriceText;
		public static GUIStyle gameOverScreenText;
		private GUIStyle infoBtnStyle;
		private GUIStyle settingsBtnStyle;
		/* This array holds the names of the levels*/
		private string[] levelArray;
		/* This array holds the actual level image objects.*/
		private Texture2D[] levelImagesArr;
		/// <summary>
		/// Index into difficultyArray and difficultyAiSpeed, so it must stay below the length of
		/// both arrays.
		/// </summary>
		public static int difficulty;
		public static string[] difficultyArray;
		/// <summary>
		/// Must have one entry for every entry in difficultyArray, matched by index.
		/// </summary>
		public static int[] difficultyAiSpeed;
		/// <summary>
		/// Index into pointMatchArray, so it must stay below that array's length.
		/// </summary>
		public static int pointMatchVal;
		public static int[] pointMatchArray;
		public static bool accelControlOn;
		public static bool audioEnabled;
		/// <summary>
		/// These arrays are public static, so any script can read or replace them.
		/// </summary>
		public static string[] LEADERBOARDS_ARRAY;
		private string[] levelAchieArr;
		public static string[] achievementsArr;
		public static string[] awardAchieArr;
		/* The sound for when a button is clicked */
		public static AudioClip buttonClickSound;
		private Texture2D rateMessageBoxTex;
		/// <summary>
		/// Keeps the app start from being counted again when the menu scene reloads during the same
		/// run.
		/// </summary>
		public static bool appStartCounted;
		public static int appStartedCount;
		private bool showRatingWindow;
		public static bool ratingMessageDisplayed;
		/// <summary>
		/// These values position the level thumbnails on screen in GUI pixel units.
		/// </summary>
		private int thumbStartX;
		private int thumbStartY;
		private int thumbWidth;
		private int thumbHeight;
		private int thumbDispX;
		private int thumbDispY;
		private bool showBuyLevelWindow;
		private bool showExpensiveLevelWindow;
		/// <summary>
		/// Index shared by levelArray, levelImagesArr, levelPriceArray and levelUnlockedArray, so
		/// the four arrays must keep the same order and length.
		/// </summary>
		private int selectedLevel;
		/* The price of each level in coins.*/
		private int[] levelPriceArray;
		/* Indicates whether the levels are unlocked or not.*/
		private int[] levelUnlockedArray;
		private bool bonusLevelUnlocked;

		public void Start()
        {
        }

        public void OnGUI()
        {
        }

        public void mainMenuGui()
        {
        }

        /// <summary>
        /// Lays the rating window out in the rectangle given by x, y, w and h.
        /// </summary>
        public void makeRatingWindow(int x, int y, int w, int h)
        {
        }

        public void levelSelectGui()
        {
        }

        public void makeExpensiveLevelWindow()
        {
        }

        public void makeBuyLevelWindow()
        {
        }

        public void settingsGui()
        {
        }

        public void changeDifficulty()
        {
        }

        public void changePointMatch()
        {
        }

        public void changeAccelControl()
        {
        }

        public void changeAudioValue()
        {
        }

        public void aboutGui()
        {
        }

        public void playButtonClickSound()
        {
        }

        public void Main()
        {
        }
    }
