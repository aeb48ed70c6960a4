/// <summary>
/// Spawns the enemies for one mission and level when the scene starts, reading both choices from
/// PlayerPrefs. Start sets a base count of three and calls Handle_Levels, which picks one of eight
/// SelectMission methods by the stored mission number. Each of those reads the stored level,
/// derives an enemy count from it, and calls the matching InitialEnemies method once, guarded by
/// IsInstantiated. Each InitialEnemies method first fills randomNumbers with a shuffled set of slot
/// indices through DecimalRandomGenerate. It then loops over the count, sending some loop indices
/// to fixed, parachute or run spawn points and the rest to shuffled slots. Every spawn clones the
/// prefab whose index equals the loop counter, so each prefab array must be at least as long as the
/// count.
/// </summary>
[System.Serializable]
public class Level_Handler : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Parachute spawn points per mission, picked with the int form of Random.Range, which excludes
	/// its upper bound. Mission 1 reads indices 0 to 5; missions 2 to 4 read 0 to 3.
	/// </summary>
	public UnityEngine.GameObject[] Mission_01_ParaShute_Pos;
	public UnityEngine.GameObject[] Mission_02_ParaShute_Pos;
	public UnityEngine.GameObject[] Mission_03_ParaShute_Pos;
	public UnityEngine.GameObject[] Mission_04_ParaShute_Pos;
	/// <summary>
	/// Run spawn points per mission. Missions 1 to 3 each read indices 0 to 5 in pairs (0-1, 2-3,
	/// 4-5), while mission 4 reads only 0 or 1.
	/// </summary>
	public UnityEngine.GameObject[] Mission_01_Run_Pos;
	public UnityEngine.GameObject[] Mission_02_Run_Pos;
	public UnityEngine.GameObject[] Mission_03_Run_Pos;
	public UnityEngine.GameObject[] Mission_04_Run_Pos;
	/// <summary>
	/// General spawn slots, reached through randomNumbers and by fixed indices. The highest index
	/// read sets each array's minimum length: mission 2 reads up to 23, mission 3 up to 21, mission
	/// 4 up to 14, mission 7 up to 11, mission 8 up to 12, and missions 5 and 6 up to 9.
	/// </summary>
	public UnityEngine.GameObject[] Mission_01_Positions;
	public UnityEngine.GameObject[] Mission_02_Positions;
	public UnityEngine.GameObject[] Mission_03_Positions;
	public UnityEngine.GameObject[] Mission_04_Positions;
	public UnityEngine.GameObject[] Mission_05_Positions;
	public UnityEngine.GameObject[] Mission_06_Positions;
	public UnityEngine.GameObject[] Mission_07_Positions;
	public UnityEngine.GameObject[] Mission_08_Positions;
	/// <summary>
	/// Enemy prefabs per mission, indexed by the spawn loop counter. Each array needs at least as
	/// many entries as the largest count its SelectMission method can pass: 11 for missions 1, 2
	/// and 4, 13 for mission 3 (level 8 plus 3 plus 2), and 10 for missions 5 to 8.
	/// </summary>
	public UnityEngine.Transform[] Prefab_Marine_M1;
	public UnityEngine.Transform[] Prefab_Marine_M2;
	public UnityEngine.Transform[] Prefab_Marine_M3;
	public UnityEngine.Transform[] Prefab_Marine_M4;
	public UnityEngine.Transform[] Prefab_Marine_M5;
	public UnityEngine.Transform[] Prefab_Marine_M6;
	public UnityEngine.Transform[] Prefab_Marine_M7;
	public UnityEngine.Transform[] Prefab_Marine_M8;
	/// <summary>
	/// Set once a mission's enemies are spawned. While it is true, every SelectMission method skips
	/// spawning; Start clears it before dispatching.
	/// </summary>
	public bool IsInstantiated;
	/// <summary>
	/// Base enemy count that is added to the stored level; Start sets it to 3. The InitialEnemies
	/// methods take a parameter of the same name, so inside them the name means the passed count,
	/// not this field.
	/// </summary>
	private int numEnemies;
	private int genPos;
	/// <summary>
	/// Shuffled slot indices from the latest DecimalRandomGenerate call. Entry x picks the position
	/// for loop index x, so it is only meaningful after that call and for x below its length.
	/// </summary>
	public int[] randomNumbers;
	/// <summary>
	/// Clears the guard before the single dispatch, so spawning happens here whenever the stored
	/// mission and level both lie between 1 and 8.
	/// </summary>
	public virtual void Start() {
		this.numEnemies = 3;
		this.IsInstantiated = false;
		this.Handle_Levels();
	}

	/// <summary>
	/// The per-frame hook does no work; all spawning happens once, from Start.
	/// </summary>
	public virtual void Update() {
	}

	/// <summary>
	/// Dispatches on the stored mission number. PlayerPrefs.GetInt returns 0 for a missing key, so
	/// with no saved mission, or with one outside 1 to 8, nothing spawns and IsInstantiated stays
	/// false.
	/// </summary>
	public virtual void Handle_Levels() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectMission");
		if (x == 1) {
			this.SelectMission1();
		} else if (x == 2) {
			this.SelectMission2();
		} else if (x == 3) {
			this.SelectMission3();
		} else if (x == 4) {
			this.SelectMission4();
		} else if (x == 5) {
			this.SelectMission5();
		} else if (x == 6) {
			this.SelectMission6();
		} else if (x == 7) {
			this.SelectMission7();
		} else if (x == 8) {
			this.SelectMission8();
		}
	}

	/// <summary>
	/// Every level from 1 to 8 passes the level plus the base count, so level 1 spawns 4 enemies
	/// and level 8 spawns 11; a level outside 1 to 8 spawns nothing. The count reads SelectLevel
	/// again instead of reusing x, giving the same number.
	/// </summary>
	public virtual void SelectMission1() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			// Once the flag is set by any mission, a repeated call falls through without spawning
			// a second wave.
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M01(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// Uses the same counts as mission 1: the level plus 3, from 4 at level 1 to 11 at level 8.
	/// </summary>
	public virtual void SelectMission2() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M02(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// Level 1 gets the level plus 3, which is 4 enemies. Levels 2 to 8 add 2 more, so level 2
	/// jumps to 7 and level 8 reaches 13, the largest count of any mission.
	/// </summary>
	public virtual void SelectMission3() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				// From this level on, the extra two enemies push loop indices past the fixed-slot
				// cases. At 13 enemies the loop reaches index 12, the last fixed case in
				// InitialEnemies_M03.
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies + 2);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies + 2);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies + 2);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies + 2);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies + 2);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies + 2);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M03(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies + 2);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// The count is the level plus 3, from 4 to 11. At 11 the loop reaches index 10, which is the
	/// last entry of the 11-long shuffle used by InitialEnemies_M04.
	/// </summary>
	public virtual void SelectMission4() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M04(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// The count is the level plus 2, from 3 at level 1 to 10 at level 8. At 10 it uses exactly all
	/// ten shuffled slots.
	/// </summary>
	public virtual void SelectMission5() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M05(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// Same counts as mission 5, from 3 to 10; 10 exactly fills the ten-slot shuffle.
	/// </summary>
	public virtual void SelectMission6() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M06(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// Levels 1 to 7 pass the level plus 1, giving 2 to 8 enemies. Level 8 subtracts only 1 and
	/// gets 10, so no level yields 9.
	/// </summary>
	public virtual void SelectMission7() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 2);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 2);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 2);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 2);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 2);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 2);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 2);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M07(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// The count is the level plus 2 at every level, from 3 to 10 enemies. 10 matches the ten-slot
	/// shuffle.
	/// </summary>
	public virtual void SelectMission8() {
		int x = UnityEngine.PlayerPrefs.GetInt("SelectLevel");
		if (x == 1) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 2) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 3) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 4) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 5) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 6) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 7) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		} else if (x == 8) {
			if (!this.IsInstantiated) {
				this.InitialEnemies_M08(UnityEngine.PlayerPrefs.GetInt("SelectLevel") + this.numEnemies - 1);
				this.IsInstantiated = true;
			}
		}
	}

	/// <summary>
	/// The shuffle covers one fewer slot than Mission_01_Positions holds, so shuffled spawns never
	/// use its last entry. An empty array gives a size of -1, and allocating a negative-size array
	/// throws.
	/// </summary>
	public virtual void InitialEnemies_M01(int numEnemies) {
		this.DecimalRandomGenerate(this.Mission_01_Positions.Length - 1);
		// The loop index picks both the prefab and the spawn rule. Indices 0 and 4 drop from
		// parachute points 0-2 and 3-5, and 5, 6 and 2 use run pairs 0-1, 2-3 and 4-5. The rest
		// (1, 3, and 7 upward) take distinct shuffled slots. Level 1 runs x from 0 to 3 only, so
		// index 4 first appears at level 2.
		for (int x = 0; x < numEnemies; x++) {
			if (x == 0) {
				UnityEngine.Debug.Log("Num" + x);
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M1[x], this.Mission_01_ParaShute_Pos[UnityEngine.Random.Range(0, 3)].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 4) {
				UnityEngine.Debug.Log("Num" + x);
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M1[x], this.Mission_01_ParaShute_Pos[UnityEngine.Random.Range(3, 6)].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 2 || x == 5 || x == 6) {
				UnityEngine.Debug.Log("VALUE :" + x);
				if (x == 5) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M1[x], this.Mission_01_Run_Pos[UnityEngine.Random.Range(0, 2)].transform.position, UnityEngine.Quaternion.identity);
				}
				if (x == 6) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M1[x], this.Mission_01_Run_Pos[UnityEngine.Random.Range(2, 4)].transform.position, UnityEngine.Quaternion.identity);
				}
				if (x == 2) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M1[x], this.Mission_01_Run_Pos[UnityEngine.Random.Range(4, 6)].transform.position, UnityEngine.Quaternion.identity);
				}
			} else {
				// randomNumbers[x] requires x below Mission_01_Positions.Length - 1. At level 8, x
				// reaches 10, so at least 12 positions must exist.
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M1[x], this.Mission_01_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Shuffles 20 slots, values 0 to 19. These stay below the range 21 to 23 that index 3 draws
	/// from, so a shuffled enemy never lands on those three positions.
	/// </summary>
	public virtual void InitialEnemies_M02(int numEnemies) {
		this.DecimalRandomGenerate(20);
		// Indices 0 and 4 use parachute pairs 0-1 and 2-3, and 5, 6 and 2 use run pairs 0-1, 2-3
		// and 4-5. Index 3 picks one of positions 21 to 23. Indices 1 and 7 upward take shuffled
		// slots.
		for (int x = 0; x < numEnemies; x++) {
			if (x == 0) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M2[x], this.Mission_02_ParaShute_Pos[UnityEngine.Random.Range(0, 2)].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 2 || x == 5 || x == 6) {
				if (x == 5) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M2[x], this.Mission_02_Run_Pos[UnityEngine.Random.Range(0, 2)].transform.position, UnityEngine.Quaternion.identity);
				}
				if (x == 6) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M2[x], this.Mission_02_Run_Pos[UnityEngine.Random.Range(2, 4)].transform.position, UnityEngine.Quaternion.identity);
				}
				if (x == 2) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M2[x], this.Mission_02_Run_Pos[UnityEngine.Random.Range(4, 6)].transform.position, UnityEngine.Quaternion.identity);
				}
			} else {
				if (x == 4) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M2[x], this.Mission_02_ParaShute_Pos[UnityEngine.Random.Range(2, 4)].transform.position, UnityEngine.Quaternion.identity);
				} else if (x == 3) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M2[x], this.Mission_02_Positions[UnityEngine.Random.Range(21, 24)].transform.position, UnityEngine.Quaternion.identity);
				} else {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M2[x], this.Mission_02_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
				}
			}
		}
	}

	/// <summary>
	/// Shuffles 17 slots (0 to 16), all below the fixed positions 18 to 21 used by indices 3, 6, 9
	/// and 12, so shuffled and fixed spawns never share a position.
	/// </summary>
	public virtual void InitialEnemies_M03(int numEnemies) {
		this.DecimalRandomGenerate(17);
		// Indices 1 and 4 use parachute pairs 0-1 and 2-3, and 5, 7 and 2 use run pairs 0-1, 2-3
		// and 4-5. Indices 3, 6, 9 and 12 get fixed slots. Only 0, 8, 10 and 11 read the shuffle.
		for (int x = 0; x < numEnemies; x++) {
			UnityEngine.Debug.Log("Num :" + x);
			if (x == 1) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_ParaShute_Pos[UnityEngine.Random.Range(0, 2)].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 4) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_ParaShute_Pos[UnityEngine.Random.Range(2, 4)].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 3) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Positions[18].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 6) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Positions[19].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 9) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Positions[20].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 12) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Positions[21].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 2 || x == 5 || x == 7) {
				if (x == 5) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Run_Pos[UnityEngine.Random.Range(0, 2)].transform.position, UnityEngine.Quaternion.identity);
				}
				if (x == 7) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Run_Pos[UnityEngine.Random.Range(2, 4)].transform.position, UnityEngine.Quaternion.identity);
				}
				if (x == 2) {
					UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Run_Pos[UnityEngine.Random.Range(4, 6)].transform.position, UnityEngine.Quaternion.identity);
				}
			} else {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M3[x], this.Mission_03_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Shuffles 11 slots (0 to 10); the fixed positions 12, 13 and 14 lie above that range.
	/// </summary>
	public virtual void InitialEnemies_M04(int numEnemies) {
		this.DecimalRandomGenerate(11);
		UnityEngine.Debug.Log("Num : " + numEnemies + "Position :" + this.Mission_04_Positions.Length);
		// Indices 0, 6 and 9 use fixed positions 12, 13 and 14, and index 3 uses position 0. Index
		// 2 uses run point 0 or 1, and 1 and 4 use parachute pairs 0-1 and 2-3. Indices 5, 7, 8
		// and 10 take shuffled slots.
		for (int x = 0; x < numEnemies; x++) {
			if (x == 0) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[x], this.Mission_04_Positions[12].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 2) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[x], this.Mission_04_Run_Pos[UnityEngine.Random.Range(0, 2)].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 3) {
				// The prefab index is written as 3, which equals x in this branch.
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[3], this.Mission_04_Positions[0].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 6) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[x], this.Mission_04_Positions[13].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 9) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[x], this.Mission_04_Positions[14].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 1) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[x], this.Mission_04_ParaShute_Pos[UnityEngine.Random.Range(0, 2)].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 4) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[x], this.Mission_04_ParaShute_Pos[UnityEngine.Random.Range(2, 4)].transform.position, UnityEngine.Quaternion.identity);
			} else {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M4[x], this.Mission_04_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Every enemy takes a distinct shuffled slot among positions 0 to 9, so the count must not
	/// exceed 10. SelectMission5 tops out at exactly 10.
	/// </summary>
	public virtual void InitialEnemies_M05(int numEnemies) {
		this.DecimalRandomGenerate(10);
		UnityEngine.Debug.Log("Num : " + numEnemies + "Position :" + this.Mission_05_Positions.Length);
		for (int x = 0; x < numEnemies; x++) {
			UnityEngine.Object.Instantiate(this.Prefab_Marine_M5[x], this.Mission_05_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
		}
	}

	/// <summary>
	/// As in mission 5, every enemy takes a distinct slot from positions 0 to 9, so at most 10 can
	/// spawn.
	/// </summary>
	public virtual void InitialEnemies_M06(int numEnemies) {
		this.DecimalRandomGenerate(10);
		for (int x = 0; x < numEnemies; x++) {
			UnityEngine.Object.Instantiate(this.Prefab_Marine_M6[x], this.Mission_06_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
		}
	}

	/// <summary>
	/// Indices 0 and 3 spawn at fixed positions 10 and 11, just above the 0-to-9 shuffle; every
	/// other index uses a shuffled slot. At 10 enemies, x reaches 9, the last shuffle entry.
	/// </summary>
	public virtual void InitialEnemies_M07(int numEnemies) {
		UnityEngine.Debug.Log("Num : " + numEnemies + "Position :" + this.Mission_07_Positions.Length);
		this.DecimalRandomGenerate(10);
		for (int x = 0; x < numEnemies; x++) {
			if (x == 0) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M7[x], this.Mission_07_Positions[10].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 3) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M7[x], this.Mission_07_Positions[11].transform.position, UnityEngine.Quaternion.identity);
			} else {
				UnityEngine.Debug.Log("Nomi ");
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M7[x], this.Mission_07_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Indices 0, 3 and 6 spawn at fixed positions 12, 11 and 10, all above the 0-to-9 shuffle;
	/// every other index uses a shuffled slot.
	/// </summary>
	public virtual void InitialEnemies_M08(int numEnemies) {
		UnityEngine.Debug.Log("Num : " + numEnemies + "Position :" + this.Mission_08_Positions.Length);
		this.DecimalRandomGenerate(10);
		for (int x = 0; x < numEnemies; x++) {
			if (x == 0) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M8[x], this.Mission_08_Positions[12].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 3) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M8[x], this.Mission_08_Positions[11].transform.position, UnityEngine.Quaternion.identity);
			} else if (x == 6) {
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M8[x], this.Mission_08_Positions[10].transform.position, UnityEngine.Quaternion.identity);
			} else {
				UnityEngine.Debug.Log("Nomi ");
				UnityEngine.Object.Instantiate(this.Prefab_Marine_M8[x], this.Mission_08_Positions[this.randomNumbers[x]].transform.position, UnityEngine.Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Builds a random permutation of 0 to genPos-1 by rejection. Each slot draws from
	/// Random.Range(0, genPos), which excludes genPos, and redraws while the value matches an
	/// earlier slot. Example with genPos 3: draws 2, 0, 0, 1 give [2, 0, 1], because the second 0
	/// is rejected. The parameter, not the field of the same name, sets the size. Zero yields an
	/// empty array.
	/// </summary>
	public virtual void DecimalRandomGenerate(int genPos) {
		int x = 0;
		// A fresh array replaces the previous shuffle on every call, so earlier index lists are
		// discarded.
		this.randomNumbers = new int[genPos];
		while (x < this.randomNumbers.Length) {
			bool taken = false;
			this.randomNumbers[x] = UnityEngine.Random.Range(0, genPos);
			// Linear scan of the slots filled so far; the check costs up to x comparisons per
			// draw.
			for (int earlier = 0; earlier < x; earlier++) {
				if (this.randomNumbers[earlier] == this.randomNumbers[x]) {
					taken = true;
					break;
				}
			}
			// Decrementing before the shared increment keeps x on the same slot, so the next pass
			// overwrites the duplicate. Late slots can need many redraws because few values remain
			// free.
			if (taken) {
				x--;
			}
			x++;
		}
	}
}
