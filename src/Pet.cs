/*
 * Simulates the pet's needs over time: hunger, health, energy, happiness, age, poop, stink, mood,
 * witness sacrifices and level progress. LivingLogics moves every system forward by a block of
 * elapsed seconds, and StartLiving runs it once a second through a coroutine. A nonzero seconds
 * argument also sends a GameData notification when an event fires. Each timer adds the block to
 * its counter, acts once when the counter reaches its threshold and then returns to 0. The Add
 * methods keep the bars within 0–100.
 */
using UnityEngine;
using System.Collections;

public class Pet : MonoBehaviour {
	public int ageTimeCounter;
	public int hungerTimeCouter;
	public int healthTimeCounter;
	public int energyTimeCounter;
	public int happinessTimeCounter;
	public int eatWitnessCounter;
	public int healthModifier = 1;
	public int energyModifier = 1;
	public int hungerModifier = 1;
	public int happinessModifier = 1;
	/// <summary>
	/// This starts above poopOnScreenTimeSec, so the first tick with no poop shown makes the pet
	/// poop at once. The stink counter below works the same way against stinkOnScreenTimeSec.
	/// </summary>
	public int poopOnScreenTimeCounter = 86400;
	public int stinkOnScreenTimeCounter = 86400;
	public int hungerTimeSec = 250;
	public int energyTimeSec = 240;
	public int healthTimeSec = 310;
	public int happinessTimeSec = 220;
	public int ageTimeSec = 43200;
	public int eatWitnessTimeSec = 28800;
	public int poopOnScreenTimeSec = 53200;
	public int stinkOnScreenTimeSec = 33200;
	[HideInInspector]
	public int actionTimeSec = 3;
	public int hungerBar;
	public int energyBar;
	public int healthBar;
	public int happinessBar;
	public int moodBar;
	public int sick;
	public int weightLow = 20;
	public int weightHigh = 200;
	public int weightAlert;
	public string weightState = "correct";
	public int poopOnScreen;
	public int stinkOnScreen;
	public int hungerAlert;
	public string[] foodsArray = {"triton" , "fish" ,"men" ,"woman" ,"witness"};
	public string favoriteFood;
	public string skinsPurchased = "";
	public string namePet;
	public int age;
	public float weight;

	public enum enMoodState {none , exited , happy , sad , angry};
	public enMoodState moodState ;

	public enum enSpecie {Cthulhu};

	public enum enStage {Infancy , Adolescence , Prime , Elder , God};
	public enStage stage ;

	public enum enState {idle , sleeping , eating ,healing , cleaning , bathing , playing , negativeAnswer , touching , none}

	public enState state ;

	public int SelectedSkin;
	public int isSelectedSomeSkin;

	public float levelBar;
	public int level;
	/// <summary>
	/// Seconds for one percent of levelBar when all ten witnesses are alive; see LevelBarCoroutine.
	/// </summary>
	public float timeToIncreaseOnePercent = 3500f;
	public string[] witness = {"" , "" , "" , "" , "" , "" , "" , "" , "" , ""};
	/// <summary>
	/// Holds 1 for a living witness and 0 for an eaten one, matched by index with witness.
	/// </summary>
	public int[] witnessStatus = new int[10];
	public int witnessAliveCounter;
	public int witnessAlert;
	public int isFirstSacrifice = 1;

	/// <summary>
	/// Runs until stopped and advances the simulation by one second per WaitForSeconds(1). seconds
	/// stays 0, so this loop sends no notifications.
	/// </summary>
	public IEnumerator InitLivingCoroutines(){
		while (true) {	
			LivingLogics (1);
			yield return new WaitForSeconds(1);
		}
	}
		
	string[] InitWitness(){
		return new string[]{"George" , "Francis" , "Henry" , "Jhon" , "Castro" , "William" , "Gustaf" , "Randolph" , "Herbert" , "Lavinia"}; 
	}
	int[] InitWitnessStatus(){
		return new int[] {1 , 1 , 1 , 1 , 1 , 1 , 1 , 1 , 1 , 1};
	}
	/// <summary>
	/// witnessAliveCounter is left as it was; UpdateWitnessAliveCounter recounts it from
	/// witnessStatus.
	/// </summary>
	public void RestartWitness(){
		witness = InitWitness ();
		witnessStatus = InitWitnessStatus ();
	}
		
	/// <summary>
	/// MoodLogic runs after the bars change and before EatWitnessLogic reads moodState, so this
	/// order decides whether the same block can trigger a sacrifice.
	/// </summary>
	public void LivingLogics(int blockTime , int seconds = 0){
		HungerLogic (blockTime , seconds);
		HealthLogic (blockTime , seconds);
		EnergyLogic (blockTime);
		HappinessLogic (blockTime);
		AgeLogic (blockTime);
		PoopLogic (blockTime , seconds);
		MoodLogic ();
		EatWitnessLogic (blockTime , seconds);
		StinkLogic (blockTime , seconds);
		LevelBarCoroutine (blockTime , seconds);
	}

	/// <summary>
	/// Stopping first keeps a single loop running; two loops would move every timer forward twice a
	/// second.
	/// </summary>
	public void StartLiving(){
		StopAllCoroutines ();
		StartCoroutine (InitLivingCoroutines ());
	}
	public void IncreaseLevelBar(float value){
		levelBar += value;
	}

	/// <summary>
	/// The witness alert is on when three or fewer witnesses are alive. The bar grows by
	/// (alive/10)/timeToIncreaseOnePercent per second: with 10 alive and 3500 that is 1/3500, so
	/// reaching 100 takes 350000 seconds, and with 5 alive it takes twice as long. At 100 the bar
	/// goes back to 0, dropping any extra progress, and level rises. Levels 1–3 map to Adolescence,
	/// Prime and Elder, and 4 or more maps to God.
	/// </summary>
	public void LevelBarCoroutine(int blockTime , int seconds = 0){
		if (witnessAliveCounter <= 3) {
			witnessAlert = 1;
		} else {
			witnessAlert = 0;
		}

		if (witnessAliveCounter <= 0) {
			return;
		}
		float levelInct = (witnessAliveCounter / 10f) /timeToIncreaseOnePercent;
		levelBar += levelInct * blockTime;
		if (levelBar >= 100) {
			levelBar = 0;
			level++;
			if (level == 1) {
				stage = enStage.Adolescence;
			} if (level == 2) {
				stage = enStage.Prime;
			}if (level == 3) {
				stage = enStage.Elder;
			}if (level >= 4) {
				stage = enStage.God;
			}
			if (seconds != 0) {
				GameData.instance.CreateNotification (LanguageManager.GOOD_NEWS, LanguageManager.LEVEL_UP, seconds);
			}
		}

	}



	/// <summary>
	/// A block longer than hungerTimeSec still removes only one hungerModifier step. The alert and
	/// notification fire once when the bar hits 0 and are armed again once it rises above 0.
	/// </summary>
	public void HungerLogic(int blockTime , int seconds = 0){
		hungerTimeCouter += blockTime;
		if (hungerTimeCouter >= hungerTimeSec) {
			AddHunger (-hungerModifier);
			if (hungerBar == 0 && hungerAlert != 1) {
				
				hungerAlert = 1;
				if (seconds != 0) {
					GameData.instance.CreateNotification (LanguageManager.HUNGRY, LanguageManager.FEED_HIM, seconds);
				}
			} else if(hungerBar > 0){
					hungerAlert = 0;
			}
			hungerTimeCouter = 0;
		}
	}
		
	public void HealthLogic(int blockTime , int seconds = 0){
		healthTimeCounter += blockTime;
		if (healthTimeCounter >= healthTimeSec) {
			// Health drains only while idle, by healthModifier times the number of poop, stink and
			// sickness flags: poop plus sickness gives -2 per tick, and no flags gives 0. Sickness
			// starts when the bar is at 0 and is not cleared here.
			if (state == enState.idle) {
				AddHealth (-healthModifier * (stinkOnScreen + poopOnScreen + sick));
			}
			if (healthBar == 0 && sick != 1) {
				sick = 1;
				if (seconds != 0) {
					GameData.instance.CreateNotification (LanguageManager.SICK, LanguageManager.FEELS_BAD, seconds);
				}
			}
			healthTimeCounter = 0;
		}

	}
	public void EnergyLogic(int blockTime){
		energyTimeCounter += blockTime;
		if (energyTimeCounter >= energyTimeSec) {
			// While asleep, an empty hunger bar or sickness drains energy instead of restoring 20.
			// The drain is twice energyModifier when sick and once when only starving. While
			// awake, energy drops by energyModifier.
			if (state == enState.sleeping && (hungerBar == 0 || sick == 1)) {
				AddEnergy (-energyModifier * (sick + 1));

			} else if (state == enState.sleeping && energyBar < 100){
				AddEnergy (energyModifier * 20);
			}else if(state != enState.sleeping){
				AddEnergy (-energyModifier);
			}

			energyTimeCounter = 0;

		}
	}

	public void HappinessLogic(int blockTime){
		happinessTimeCounter += blockTime;
		if (happinessTimeCounter >= happinessTimeSec) {
			AddHappiness (-happinessModifier);

			happinessTimeCounter = 0;

		}
	}
	public void AgeLogic(int blockTime){
		ageTimeCounter += blockTime;
		if (ageTimeCounter >= ageTimeSec) {
			age++;
			ageTimeCounter = 0;
		}

	}

	public void PoopLogic(int blockTime , int seconds = 0){
		// The counter runs only while no poop is shown and stays at 0 while poop is shown. The
		// next poop therefore comes poopOnScreenTimeSec after poopOnScreen returns to 0, and each
		// new poop costs 5 energy.
		if (poopOnScreen == 0) {
			poopOnScreenTimeCounter += blockTime;
			if (poopOnScreenTimeCounter >= poopOnScreenTimeSec) {
				poopOnScreen = 1;
				if (seconds != 0) {
					GameData.instance.CreateNotification (LanguageManager.JUST_POOP, LanguageManager.ALL_MESS, seconds);
				}
				poopOnScreenTimeCounter = 0;
				AddEnergy (-5);
			}
		} else {
			poopOnScreenTimeCounter = 0;
		}
	}

	public void StinkLogic(int blockTime , int seconds = 0){
		if (stinkOnScreen == 0) {
			stinkOnScreenTimeCounter += blockTime;
			if (stinkOnScreenTimeCounter >= stinkOnScreenTimeSec) {
				stinkOnScreen = 1;
				if (seconds != 0) {
					GameData.instance.CreateNotification (LanguageManager.I_STINK, LanguageManager.NOT_LIKE, seconds);
				}
				stinkOnScreenTimeCounter = 0;
			}
		} else {
			stinkOnScreenTimeCounter = 0;
		}
	}

	public void MoodLogic(){
		// Integer average of the four bars: 80, 70, 60 and 50 give 65, which is happy; 49 is sad
		// and 30 is angry.
		moodBar = (healthBar + energyBar + hungerBar + happinessBar) / 4;

		if (moodBar >= 85) {
			moodState = enMoodState.exited;
		}else if(moodBar >= 60 && moodBar < 85){
			moodState = enMoodState.happy;
		}else if(moodBar >= 50 && moodBar < 65){
			moodState = enMoodState.none;
		}else if(moodBar >= 34 && moodBar < 50){
			moodState = enMoodState.sad;
		}else if(moodBar >= 0 && moodBar <34 ){
			moodState = enMoodState.angry;
		}

	}

	public void EatWitnessLogic(int blockTime , int seconds = 0){
		// While angry, one witness is eaten at once and then one more for each eatWitnessTimeSec
		// of continuous anger. Leaving the angry state arms the immediate sacrifice again and
		// clears the counter.
		if (witnessAliveCounter == 0) {
			return;
		}
		if (moodState == enMoodState.angry) {
			if (isFirstSacrifice == 1) {
				SacrificeWitness (seconds);
				isFirstSacrifice = 0;
			}

			eatWitnessCounter += blockTime;
			if (eatWitnessCounter >= eatWitnessTimeSec) {
				SacrificeWitness (seconds);
				eatWitnessCounter = 0;
			}
		} else {
			isFirstSacrifice = 1;
			eatWitnessCounter = 0;
		}


	}

	public void SacrificeWitness(int seconds){
		// The search starts at hungerBar mod 10, wraps round and eats the first living witness;
		// with hungerBar 23 it checks 3, 4 … 9, 0, 1, 2. If no witness is alive, nothing changes.
		int[] arrayWitnessToSacrifice = new int[10];
		int hungerFromStomach = hungerBar;
		int index;

		for (int j = 0; j < witnessStatus.Length; j++) {
			arrayWitnessToSacrifice [j] = (j + hungerFromStomach) % 10;
		}
		for (int i = 0; i < witnessStatus.Length; i++) {
			index = arrayWitnessToSacrifice [i];
			if ( witnessStatus [index] == 1) {
				witnessStatus [index] = 0;
				if (seconds != 0) {
					GameData.instance.CreateNotification (LanguageManager.BAD_MOOD, LanguageManager.EAT_PEOPLE + witness [index], seconds);
				}
				witnessAliveCounter--;
				break;
			} else {
				continue;
			}
		}
	
	}

	public void UpdateWitnessAliveCounter(){
		int counter = 0;
		for (int i = 0; i < witnessStatus.Length; i++) {
			if (witnessStatus [i] == 1) {
				counter++;
			}
		}
		witnessAliveCounter = counter;
	}

	/// <summary>
	/// Adds and clamps to 0–100; a value of zero takes the second branch and leaves the bar
	/// unchanged.
	/// </summary>
	public void AddHealth(int value){
		if (value > 0) {
			healthBar = healthBar + value > 100 ? 100 : healthBar += value;
		} else {
			healthBar = healthBar + value <= 0 ? 0 : healthBar += value;
		}
	}

	public void AddEnergy(int value){
		if (value > 0) {
			energyBar = energyBar + value > 100 ? 100 : energyBar += value;
		} else {
			energyBar = energyBar + value <= 0 ? 0 : energyBar += value;
		}
	}

	public void AddHunger(int value){
		if (value > 0) {
			hungerBar = hungerBar + value > 100 ? 100 : hungerBar += value;
		} else {
			hungerBar = hungerBar + value <= 0 ? 0 : hungerBar += value;
		}
	}

	public void AddHappiness(int value){
		if (value > 0) {
			happinessBar = happinessBar + value > 100 ? 100 : happinessBar += value;
		} else {
			happinessBar = happinessBar + value <= 0 ? 0 : happinessBar += value;
		}
	}

	public void AddWeight(int value){
		// Weight has a floor of 0 and no upper bound; CheckWeight then recomputes the alert from
		// the current limits.
		weight = weight + value <= 0 ? 0 : weight += value;
		CheckWeight ();
	}

	public void setNewWeightValues(){
		// The multiplier is level+1 capped at 5: level 0 gives 20–200, level 2 gives 60–600 and
		// level 6 gives 100–1000.
		int lvl;
		if (level == 0) {
			lvl = 1;
		} else if (level >= 0 && level <= 4) {
			lvl = level + 1;
		} else {
			lvl = 5;
		}
		weightLow = 20 * lvl;
		weightHigh = 200 * lvl;

	}

	/// <summary>
	/// A weight exactly on a limit counts as correct. With limits 20–200, a weight of 250 gives
	/// alert 1 and obese.
	/// </summary>
	public void CheckWeight(){
		if (weight < weightLow || weight > weightHigh) {
			weightAlert = 1;
			weightState = weight > weightHigh ? "obese" : "skinny";
		} else if(weight >= weightLow && weight <= weightHigh){
			weightAlert = 0;
			weightState = "correct";
		}
		
	} 

	/// <summary>
	/// The poop and stink counters restart at 0 rather than their starting values, so after a reset
	/// each needs its full threshold before it fires.
	/// </summary>
	public void ResetAllTimeCounter(){
		hungerTimeCouter = 0;
		healthTimeCounter = 0;
		energyTimeCounter = 0;
		poopOnScreenTimeCounter = 0;
		ageTimeCounter = 0;
		stinkOnScreenTimeCounter = 0;
	}



	public void StopAllPetCoroutines(){
		StopAllCoroutines ();
	}



}
