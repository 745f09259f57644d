/*
 * Runs a weapon shop backed by PlayerPrefs. A key per gun holds 1 once bought, "HighScore" is
 * spent as currency, and "Weapon" stores the chosen weapon id. Start publishes the static
 * instance, syncs the lock buttons and fills the price labels. Each Unlock method either deducts
 * the price or shows the not-enough-money panel, then resyncs locks and has MainMenu refresh its
 * score text. Ok hides that panel, and Next loads scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WeaponSelection : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it is null until this object has started.
    /// </summary>
    public static WeaponSelection instance;
    public GameObject NotEnoughMoney;

    /// <summary>
    /// A lock button is shown over a gun while that gun's PlayerPrefs key is 0.
    /// </summary>
    public Button lockAk47, lockM4, lockShotgun, lockSniper;

    /// <summary>
    /// Prices are in HighScore points and are shown in the matching labels at Start.
    /// </summary>
    public int AK47Amount;
    public int M4Amount;
    public int ShotGunAmount;
    public int SniperAmount;

    public Text AK47, M4, ShotGun, Sniper;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;

        CheckWeapon();

        AK47.text = AK47Amount.ToString();
        M4.text = M4Amount.ToString();
        ShotGun.text = ShotGunAmount.ToString();
        Sniper.text = SniperAmount.ToString();

        NotEnoughMoney.SetActive(false);
    }

    /// <summary>
    /// Maps button index to stored weapon id: 1→2, 2→5, 3→4, 4→3, 5→6, 6→7. Any other value leaves
    /// "Weapon" unchanged. No unlock state is checked here.
    /// </summary>
    public void weaponSelection(int WeaponNumber)
    {
        if (WeaponNumber == 1)
        {
            PlayerPrefs.SetInt("Weapon", 2);
        }

        if (WeaponNumber == 2)
        {
            PlayerPrefs.SetInt("Weapon", 5);
        }

        if (WeaponNumber == 3)
        {
            PlayerPrefs.SetInt("Weapon", 4);
        }

        if (WeaponNumber == 4)
        {
            PlayerPrefs.SetInt("Weapon", 3);
        }

        if (WeaponNumber == 5)
        {
            PlayerPrefs.SetInt("Weapon", 6);
        }

        if (WeaponNumber == 6)
        {
            PlayerPrefs.SetInt("Weapon", 7);
        }
    }

    public void Next()
    {
        // Loads by build index, so it depends on the scene order in build settings.
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Missing keys read as 0, so guns start locked. A value other than 0 or 1 leaves that lock's
    /// visibility as it was.
    /// </summary>
    public void CheckWeapon()
    {
        if (PlayerPrefs.GetInt("AK47") == 0)
        {
            lockAk47.gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("AK47") == 1)
        {
            lockAk47.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("M4") == 0)
        {
            lockM4.gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("M4") == 1)
        {
            lockM4.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("ShotGun") == 0)
        {
            lockShotgun.gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ShotGun") == 1)
        {
            lockShotgun.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Sniper") == 0)
        {
            lockSniper.gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Sniper") == 1)
        {
            lockSniper.gameObject.SetActive(false);
        }
    }

    public void UnlockAK47()
    {
        // Equality passes: with HighScore 300 and price 300, the purchase leaves 0. With 250,
        // nothing is deducted and the panel appears.
        if (PlayerPrefs.GetInt("HighScore") >= AK47Amount)
        {
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("HighScore") - AK47Amount);

            PlayerPrefs.SetInt("AK47", 1);
            lockAk47.gameObject.SetActive(false);
        }

        else
        {
            NotEnoughMoney.SetActive(true);
        }

        // Runs on both branches. MainMenu.instance must already be set when this is called.
        CheckWeapon();
        MainMenu.instance.HighScoreTextChange();
    }

    public void UnlockM4()
    {
        if (PlayerPrefs.GetInt("HighScore") >= M4Amount)
        {
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("HighScore") - M4Amount);

            PlayerPrefs.SetInt("M4", 1);
            lockM4.gameObject.SetActive(false);
        }
        else
        {
            NotEnoughMoney.SetActive(true);
        }

        CheckWeapon();
        MainMenu.instance.HighScoreTextChange();
    }

    public void UnlockShotGun()
    {
        if (PlayerPrefs.GetInt("HighScore") >= ShotGunAmount)
        {
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("HighScore") - ShotGunAmount);

            PlayerPrefs.SetInt("ShotGun", 1);
            lockShotgun.gameObject.SetActive(false);
        }
        else
        {
            NotEnoughMoney.SetActive(true);
        }
        CheckWeapon();
        MainMenu.instance.HighScoreTextChange();
    }

    public void UnlockSniper()
    {
        if (PlayerPrefs.GetInt("HighScore") >= SniperAmount)
        {
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("HighScore") - SniperAmount);

            PlayerPrefs.SetInt("Sniper", 1);
            lockSniper.gameObject.SetActive(false);
        }
        else
        {
            NotEnoughMoney.SetActive(true);
        }
        CheckWeapon();
        MainMenu.instance.HighScoreTextChange();
    }

    public void Ok()
    {
        NotEnoughMoney.SetActive(false);
    }

    public void InAppUnLockGuns()
    {
        // Unlocks all four guns at once and leaves HighScore untouched.
        PlayerPrefs.SetInt("AK47", 1);
        lockAk47.gameObject.SetActive(false);

        PlayerPrefs.SetInt("M4", 1);
        lockM4.gameObject.SetActive(false);

        PlayerPrefs.SetInt("ShotGun", 1);
        lockShotgun.gameObject.SetActive(false);

        PlayerPrefs.SetInt("Sniper", 1);
        lockSniper.gameObject.SetActive(false);

        CheckWeapon();
    }
}
