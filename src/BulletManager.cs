/*
 * Tracks the shots left in a level and keeps a matching column of pooled Bullet icons. NewLevel
 * sets the count and a coroutine spawns or reuses icons one at a time, stacking them upward.
 * ShootBullet empties the highest filled icon and RestoreBullets refills upward from there. This
 * keeps icons below index BulletsRemaining filled and those at or above it empty. Reset despawns
 * every icon and sets the count to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BulletManager : MonoBehaviour
{
    public int BulletsRemaining { get; private set; }

    [SerializeField]
    GameObject      bulletPrefab;
    [SerializeField]
    Transform       bulletGroup;
    /// <summary>
    /// Icon i sits at height i * gapBetweeBullets, and the highest index is the first to be
    /// emptied.
    /// </summary>
    List<Bullet>    activeBullets;
    [SerializeField]
    float           gapBetweeBullets = 50f;

    void Start()
    {
        activeBullets = new List<Bullet>();
    }

    public void Reset()
    {
        BulletsRemaining = 0;
        for (int i = activeBullets.Count - 1; i >= 0; i--)
        {
            Core.Pooling.Despawn(activeBullets[i].gameObject);
        }
        activeBullets.Clear();
    }

    public void NewLevel(int bulletCount)
    {
        BulletsRemaining = bulletCount;
        // The debug setting overrides any level's bullet count with 1.
        if (Core.DebugSettings.OneBulletPerFloor) BulletsRemaining = 1;
        StartCoroutine(BulletAppearRoutine(BulletsRemaining));
    }

    IEnumerator BulletAppearRoutine(int bulletCount)
    {
        for (int i = 0; i < bulletCount; i++)
        {
            // Icons left from the previous level are reused before new ones are spawned. Example:
            // with 3 icons left, NewLevel(5) refills indexes 0 to 2 and spawns 3 and 4.
            // NewLevel(2) refills 0 and 1, and the trim loop below despawns index 2.
            if (activeBullets.Count < i + 1)
            {
                Bullet newBullet= Core.Pooling.Spawn(bulletPrefab).GetComponent<Bullet>();
                newBullet.transform.SetParent(bulletGroup);
                // SetParent keeps world scale by default, so the local scale is set back to one
                // after reparenting.
                newBullet.RectTransform.localScale = Vector3.one;
                newBullet.transform.localPosition = new Vector3(0, i * gapBetweeBullets, 0);
                activeBullets.Add(newBullet);
                newBullet.Setup();
            } else
            {
                activeBullets[i].Setup();
            }
            // Each icon appears 0.0125 s after the last, so 40 icons take half a second.
            yield return new WaitForSeconds(0.0125f);
        }
        // Extra icons are removed only after all the appear steps have finished. Until then, icons
        // from a longer previous level stay on screen.
        for (int i = activeBullets.Count - 1; i >= bulletCount; i--)
        {
            Core.Pooling.Despawn(activeBullets[i].gameObject);
            activeBullets.RemoveAt(i);
        }
    }

    public void ShootBullet()
    {
        // Shots may come before the appear routine has spawned every icon; a shot waits until the
        // icon it empties is there.
        if (BulletsRemaining > 0 && activeBullets.Count >= BulletsRemaining)
        {
            BulletsRemaining--;
            // Example: with 5 remaining, a shot drops the count to 4 and empties activeBullets[4],
            // the top icon.
            Bullet bullet = activeBullets[BulletsRemaining];
            bullet.Empty();
        }
    }

    public void RestoreBullets(int count)
    {
        // Refills upward until the count reaches count; a count at or below the current one does
        // nothing. Example: with 2 remaining, RestoreBullets(5) refills icons 2, 3 and 4. count
        // must not exceed the number of icons in activeBullets, because each step indexes that
        // list directly.
        while (count > BulletsRemaining)
        {
            activeBullets[BulletsRemaining].Setup();
            BulletsRemaining++;
        }
    }

    public bool IsBulletsLeft
    {
        get
        {
            return BulletsRemaining > 0;
        }
    }
}
