/*
 * Covers the car carousel, the showroom and the level selection scenes: wrap-around, lock icons,
 * buying and unlocking with saved money, stat bars, and the loading bar before the race. Each test
 * starts a scene, sometimes after seeding PlayerPrefs, then clicks buttons and checks the show
 * text, saved prefs and the loaded scene. Keys differ in case between screens, such as Money and
 * Car2 in the carousel but money and car2 in the showroom, and each is set and read exactly as
 * written.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : PlayTest
{
	[Fact]
	public void CarCarouselWrapsRoundWithNamesPicturesAndLocks()
	{
		Start(1);
		// Going back from the first car wraps to index 3, BMW, which is locked. The following car,
		// Mitsubishi Evo9, shows unlocked in the small slot.
		string shown = Run("click UISelectCar.Privious", "show");
		Assert.Contains("Car1: image BMW big", shown);
		Assert.Contains("CarName1: BMW", shown);
		Assert.Contains("Car2: image Mitsubishi Evo9 small", shown);
		Assert.Contains("CarName2: Mitsubishi Evo9", shown);
		Assert.Contains("CarLock1:", shown);
		Assert.DoesNotContain("CarLock2:", shown);
		Assert.Equal(3, PlayerPrefs.GetInt("currentCar"));
		shown = Run("click UISelectCar.Next", "show");
		Assert.Contains("CarName1: Mitsubishi Evo9", shown);
		Assert.DoesNotContain("CarLock1:", shown);
	}

	[Fact]
	public void BuyingACarTakesItsPriceAndLetsItPlay()
	{
		// Starting with 1500 and buying the second car leaves 500, so its price is 1000. Answering
		// No first leaves the money untouched.
		PlayerPrefs.SetInt("Money", 1500);
		Start(1);
		Run("click UISelectCar.Next");
		Assert.Contains("LockedCarDialog", Run("click UISelectCar.btnPlay", "show"));
		Run("click UISelectCar.btnOK2", "click UISelectCar.btnBuy", "click UISelectCar.btnNo");
		Assert.Equal(1500, PlayerPrefs.GetInt("Money"));
		Assert.Contains("BuyCarDialog", Run("click UISelectCar.btnBuy", "show"));
		string shown = Run("click UISelectCar.btnYes", "show");
		Assert.Equal(500, PlayerPrefs.GetInt("Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
		Assert.DoesNotContain("CarLock1:", shown);
		Assert.DoesNotContain("Dialog", shown);
		Assert.Contains("scene 2", Run("click UISelectCar.btnPlay"));
	}

	[Fact]
	public void TooLittleMoneyBuysNothing()
	{
		Start(1);
		// With nothing seeded, Money still reads 500 after the refused purchase, which is short of
		// the car's price.
		Assert.Contains("NotEnoughMoneyDialog", Run("click UISelectCar.Next", "click UISelectCar.btnBuy", "show"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car2"));
		Assert.Equal(500, PlayerPrefs.GetInt("Money"));
		Assert.DoesNotContain("NotEnoughMoneyDialog", Run("click UISelectCar.btnOK", "show"));
	}

	[Fact]
	public void ShowroomBarsShowEachCarsStatsFromAFreshStart()
	{
		Start(0);
		string shown = Run("click UIManager.PlayNow", "show");
		// These fills are car 0's stats on a fresh start with no tuning saved. After Next, the
		// fills are car 1's.
		Assert.Contains("GearBoxBar: image - fill 0.31", shown);
		Assert.Contains("SuspentionBar: image - fill 0.40", shown);
		Assert.Contains("AntiRollBar: image - fill 0.51", shown);
		Assert.Contains("RideHeightBar: image - fill 0.30", shown);
		shown = Run("click UIManager.Next", "show");
		Assert.Contains("GearBoxBar: image - fill 0.41", shown);
		Assert.Contains("SuspentionBar: image - fill 0.32", shown);
		Assert.Contains("AntiRollBar: image - fill 0.53", shown);
		Assert.Contains("RideHeightBar: image - fill 0.41", shown);
	}

	[Fact]
	public void ShowroomTunesUnlocksAndShowsTheSelectedCar()
	{
		PlayerPrefs.SetInt("money", 4000);
		Start(1);
		// GearBoxLong 0 raises car 0's gearbox bar from 0.31 to 0.51, and GearBoxShort 0 brings it
		// back.
		Assert.Contains("GearBoxBar: image - fill 0.51", Run("click CarInformation.GearBoxLong 0", "show"));
		Assert.Contains("GearBoxBar: image - fill 0.31", Run("click CarInformation.GearBoxShort 0", "show"));
		string shown = Run("click UIManager.Next", "show");
		Assert.Equal("Citroen Xsara", Player.name);
		Assert.Null(Find("Mitsubishi Evo9"));
		Assert.Contains("CarName: Citroen Xsara", shown);
		Assert.Contains("CarPrice: 5000 $", shown);
		Assert.Contains("UnlockCar:", shown);
		// With 4000, the 5000 car stays locked and LevelSelection does not leave. With 6000, the
		// unlock takes 5000 and leaves 1000.
		Assert.DoesNotContain("scene 2", Run("click CarInformation.UnLock", "click UIManager.LevelSelection"));
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
		PlayerPrefs.SetInt("money", 6000);
		Assert.DoesNotContain("UnlockCar:", Run("click CarInformation.UnLock", "show"));
		Assert.Equal(1000, PlayerPrefs.GetInt("money"));
		Assert.Contains("scene 2", Run("click UIManager.LevelSelection"));
	}

	[Fact]
	public void ShowroomCarButtonsWrapRoundAndSuspensionAboveHalfSetsTheWheels()
	{
		Start(1);
		Run("click UIManager.Previous");
		Assert.Equal(3, PlayerPrefs.GetInt("currentCar"));
		Assert.Equal("BMW", Player.name);
		// Tuning with argument 1 on car 0 sets every wheel's suspensionDistance to 0.12. The next
		// car's wheels stay at 0.
		Run("click UIManager.Next", "click CarInformation.GearBoxLong 1");
		Assert.Equal(0, PlayerPrefs.GetInt("currentCar"));
		foreach (WheelCollider wheel in Player.GetComponentsInChildren<WheelCollider>())
			Assert.Equal(0.12f, wheel.suspensionDistance, 3);
		Run("click UIManager.Next");
		foreach (WheelCollider wheel in Player.GetComponentsInChildren<WheelCollider>())
			Assert.Equal(0f, wheel.suspensionDistance);
	}

	[Fact]
	public void LevelCarouselWrapsRoundLocksAndPlays()
	{
		Start(2);
		// Going back from the first level wraps to LEVEL 10, which is locked, so Play opens the
		// locked dialog.
		string shown = Run("click UISelectLevel.btnPrivious", "show");
		Assert.Contains("LevelBigText: LEVEL 10", shown);
		Assert.Contains("LevelBig: image level 9 big", shown);
		Assert.Contains("LevelSmall2Text: LEVEL1", shown);
		Assert.Contains("LevelBigLock:", shown);
		Assert.DoesNotContain("LevelSmall2Lock:", shown);
		Assert.Contains("LockedLevelDialog", Run("click UISelectLevel.btnPlay", "show"));
		// Next wraps back to level 0, which is open, so Play loads scene 3.
		Run("click UISelectLevel.btnOK", "click UISelectLevel.btnNext");
		Assert.Equal(0, PlayerPrefs.GetInt("currentLevel"));
		Assert.Contains("scene 3", Run("click UISelectLevel.btnPlay"));
	}

	[Fact]
	public void LevelCarouselUnlocksUpToLevelAndGoesBack()
	{
		// With Level at 3, levels up to index 3 are open: three Next clicks reach an unlocked
		// level and a fourth shows a lock.
		PlayerPrefs.SetInt("Level", 3);
		Start(2);
		Assert.DoesNotContain("LevelBigLock:", Run("click UISelectLevel.btnNext", "click UISelectLevel.btnNext", "click UISelectLevel.btnNext", "show"));
		Assert.Contains("LevelBigLock:", Run("click UISelectLevel.btnNext", "show"));
		Assert.Contains("scene 1", Run("click UISelectLevel.btnBack"));
	}

	[Fact]
	public void LevelButtonChoosesItsLevelAndItsChasePaysItsMoney()
	{
		Start(2);
		// Level3's button shows mission 3's text and its lock, while level 0 stays open. StartGame
		// still goes to scene 3, scene 4 follows about a second later, and the chase there pays
		// 800 into money.
		string shown = Run("click Level3.CurrentLevel", "show");
		Assert.Contains("MissionInfo: " + new Mission().mision[3], shown);
		Assert.Contains("CurrentLevel: Level 3", shown);
		Assert.Contains("Level3Lock:", shown);
		Assert.DoesNotContain("Level0Lock:", shown);
		Assert.Contains("scene 3", Run("click UIManager.StartGame"));
		Assert.Contains("scene 4", Run("wait 1.1"));
		Run("enter Player level8", "enter Player robber");
		Assert.Equal(800, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void LevelLocksFollowTheLevelPrefAndLevelZeroDoesNotStart()
	{
		// The lower-case level key drives these locks: with 3 saved, Level3 is open and Level4
		// locked. Level 0 chosen through its button never starts.
		PlayerPrefs.SetInt("level", 3);
		Start(2);
		string shown = Run("show");
		Assert.DoesNotContain("Level3Lock:", shown);
		Assert.Contains("Level4Lock:", shown);
		Assert.DoesNotContain("scene 3", Run("click Level0.CurrentLevel", "click UIManager.StartGame"));
	}

	[Fact]
	public void LoadingBarFillsThenTheRaceLoads()
	{
		Start(2);
		// About 0.46 seconds after StartGame the bar is near half full. 0.4 seconds later it reads
		// 0.85 to 0.9 and scene 4 has not loaded. It loads within another 0.2 seconds, after which
		// no loading-tagged object remains.
		Run("click Level3.CurrentLevel", "click UIManager.StartGame", "wait 0.46");
		Image bar = Find("LoadingBar").GetComponent<Image>();
		Assert.InRange(bar.fillAmount, 0.4f, 0.6f);
		Assert.DoesNotContain("scene 4", Run("wait 0.4"));
		Assert.InRange(bar.fillAmount, 0.85f, 0.9f);
		Assert.Contains("scene 4", Run("wait 0.2"));
		Assert.Null(GameObject.FindWithTag("loading"));
	}
}
