using System.Collections.Generic;
using UnityEngine;

public class Levels_BossLevels : MonoBehaviour
{
    [SerializeField]
    List<BossLevel> bossLevels;

    public bool IsBossLevel()
    {
        return CurrentBossLevel != null;
    }

    /// <summary>
    /// The boss level for the current level, or null.
    /// </summary>
    public BossLevel CurrentBossLevel
    {
        get { return bossLevels.Find(boss => boss.Level == Levels.Manager.CurrentLevel); }
    }
}
