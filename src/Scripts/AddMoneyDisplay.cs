/*
 * Shows a "-price" line on a UI Text each time the shop reports a purchase of wheat, corn, potato,
 * carrot or pumpkin. Each frame Update polls one Bought flag per crop on PlayerShopController,
 * clears it, appends the line and starts fading the text. A per-crop timer then restores full
 * alpha and empties the text about a second later. All five crops share one Text, so lines from
 * several purchases stack up and are all wiped when any one of their timers expires.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddMoneyDisplay : MonoBehaviour {
    public PlayerShopController moneySubs;
    public Text textDisplay;
    /// <summary>
    /// Prices as strings, captured once in Start, so later price changes on the shop are not shown
    /// here.
    /// </summary>
    string moneyLostWheat;
    string moneyLostCorn;
    string moneyLostPotato;
    string moneyLostCarrot;
    string moneyLostPumpkin;
    string moneyTextWheat;
    string moneyTextCorn;
    string moneyTextPotato;
    string moneyTextCarrot;
    string moneyTextPumpkin;
    /// <summary>
    /// Seconds since that crop's purchase line appeared; it only advances while the matching
    /// Clicked flag is true.
    /// </summary>
    private float timeWheat = 0;
    private float timeCorn = 0;
    private float timePotato = 0;
    private float timeCarrot = 0;
    private float timePumpkin = 0;
    bool ClickedWheat = false;
    bool ClickedCorn = false;
    bool ClickedPotato = false;
    bool ClickedCarrot = false;
    bool ClickedPumpkin = false;

    void Start() {
        textDisplay.text = "";
        moneyLostWheat = moneySubs.WheatPrice.ToString();
        moneyLostCorn = moneySubs.CornPrice.ToString();
        moneyLostPotato = moneySubs.PotatoPrice.ToString();
        moneyLostCarrot = moneySubs.CarrotPrice.ToString();
        moneyLostPumpkin = moneySubs.PumpkinPrice.ToString();
    }

    void Update() {
        // The shop sets this flag, and clearing it below means each purchase adds exactly one
        // line; with WheatPrice 5 the text gains "-5" and a newline.
        if(moneySubs.BoughtWheat == true) {
            moneyTextWheat = "-" + moneyLostWheat + "\n";
            textDisplay.text += moneyTextWheat;
            // Starts a two-second fade to transparent in scaled time, but the text is cleared
            // after about one second, roughly halfway through the fade.
            textDisplay.CrossFadeAlpha(0, 2, false);
            moneySubs.BoughtWheat = false;
            // Starts this crop's timer; a second purchase before it expires does not reset the
            // count, so the text still clears one second after the first.
            ClickedWheat = true;
        }
        if (ClickedWheat == true) {
            timeWheat += Time.deltaTime;
            if (timeWheat > 1) {
                // Snaps alpha back to opaque with zero duration so the next line starts visible,
                // then empties the shared text, including lines from other crops.
                textDisplay.CrossFadeAlpha(1, 0f, false);
                textDisplay.text = "";
                ClickedWheat = false;
                timeWheat = 0;
            }
        }
        if (moneySubs.BoughtCorn == true) {
            moneyTextCorn = "-" + moneyLostCorn + "\n";
            textDisplay.text += moneyTextCorn;
            textDisplay.CrossFadeAlpha(0, 2, false);
            moneySubs.BoughtCorn = false;
            ClickedCorn = true;
        }
        if (ClickedCorn == true) {
            timeCorn += Time.deltaTime;
            if (timeCorn > 1) {
                textDisplay.CrossFadeAlpha(1, 0f, false);
                textDisplay.text = "";
                ClickedCorn = false;
                timeCorn = 0;
            }
        }
        if (moneySubs.BoughtPotato == true) {
            moneyTextPotato = "-" + moneyLostPotato + "\n";
            textDisplay.text += moneyTextPotato;
            textDisplay.CrossFadeAlpha(0, 2, false);
            moneySubs.BoughtPotato = false;
            ClickedPotato = true;
        }
        if (ClickedPotato == true) {
            timePotato += Time.deltaTime;
            if (timePotato > 1) {
                textDisplay.CrossFadeAlpha(1, 0f, false);
                textDisplay.text = "";
                ClickedPotato = false;
                timePotato = 0;
            }
        }
        if (moneySubs.BoughtCarrot == true) {
            moneyTextCarrot = "-" + moneyLostCarrot + "\n";
            textDisplay.text += moneyTextCarrot;
            textDisplay.CrossFadeAlpha(0, 2, false);
            moneySubs.BoughtCarrot = false;
            ClickedCarrot = true;
        }
        if (ClickedCarrot == true) {
            timeCarrot += Time.deltaTime;
            if (timeCarrot > 1) {
                textDisplay.CrossFadeAlpha(1, 0f, false);
                textDisplay.text = "";
                ClickedCarrot = false;
                timeCarrot = 0;
            }
        }
        if (moneySubs.BoughtPumpkin == true) {
            moneyTextPumpkin = "-" + moneyLostPumpkin + "\n";
            textDisplay.text += moneyTextPumpkin;
            textDisplay.CrossFadeAlpha(0, 2, false);
            moneySubs.BoughtPumpkin = false;
            ClickedPumpkin = true;
        }
        if (ClickedPumpkin == true) {
            timePumpkin += Time.deltaTime;
            if (timePumpkin > 1) {
                textDisplay.CrossFadeAlpha(1, 0f, false);
                textDisplay.text = "";
                ClickedPumpkin = false;
                timePumpkin = 0;
            }
        }
    }
}
