using UnityEngine;

public class PlayerInput : MonoBehaviour
{
    /// <summary>
    /// Fires a shot while the floor has bullets; the floor's last bullet paints it.
    /// </summary>
    public void RegisterTap()
    {
        if (Core.BulletManager.IsBulletsLeft)
        {
            Core.BulletManager.ShootBullet();
            AudioManager.PaintSplat.PlayFire();
            AudioManager.PaintSplat.PlaySplat();
            if (! Core.BulletManager.IsBulletsLeft)
            {
                Levels.Manager.FloorPainted();
            }
        }
    }
}
