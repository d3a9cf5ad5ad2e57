/*
 * Runs a round-selection shop. Start loads the diamond count and the bought flags from
 * PlayerPrefs, sets each round's price and shows or hides its overlays. UI calls then open a
 * purchase question (checkDiaments), close it (checkBuyNo) or pay for the round (checkBuyYes).
 * chooseLvl writes the chosen index into the static numerZiemia of five background classes before
 * loading the "Loading" scene. Those classes read it in their own Start.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Per-round UI objects and price. Start and checkBuyYes index the list 0 to 4, so the inspector
/// list needs at least five entries.
/// </summary>
[System.Serializable]
public class roundSetting
{
    public GameObject blackPlanes;
    public GameObject locks;
    /// <summary>
    /// The buy confirmation object. It is shown by checkDiaments and hidden by checkBuyNo and
    /// checkBuyYes.
    /// </summary>
    public GameObject questions;
    public int cost;
    public bool bought;
}

public class shop : MonoBehaviour
{
    public int nrOfDiaments;
    public Text txtDiaments;
    public List<roundSetting> roundsSettings = new List<roundSetting>();
    public GameObject panelRect;

    // Use this for initialization
    void Start()
    {
        // Only tloZiemia is reset here. The other four background classes keep whatever index they
        // last received.
        tloZiemia.numerZiemia = 0;

        if (!PlayerPrefs.HasKey("LiczbaKlejnotow"))
        {
            nrOfDiaments = 0;
        }
        else
        {
            nrOfDiaments = PlayerPrefs.GetInt("LiczbaKlejnotow");
        }

        txtDiaments.text = "" + nrOfDiaments;

        // Costs are set in code, which overrides any values set in the inspector.
        roundsSettings[0].cost = 40;
        roundsSettings[1].cost = 40;
        roundsSettings[2].cost = 80;
        roundsSettings[3].cost = 80;
        roundsSettings[4].cost = 120;

        // Only the presence of a key counts, not its value. A key saved as 0 still marks the round
        // as bought.
        if (!PlayerPrefs.HasKey("Unlock2f"))
        {
            roundsSettings[0].bought = false;
        }
        else
        {
            roundsSettings[0].bought = true;
        }

        if (!PlayerPrefs.HasKey("Unlock3"))
        {
            roundsSettings[1].bought = false;
        }
        else
        {
            roundsSettings[1].bought = true;
        }

        if (!PlayerPrefs.HasKey("Unlock4"))
        {
            roundsSettings[2].bought = false;
        }
        else
        {
            roundsSettings[2].bought = true;
        }

        if (!PlayerPrefs.HasKey("Unlock5"))
        {
            roundsSettings[3].bought = false;
        }
        else
        {
            roundsSettings[3].bought = true;
        }

        if (!PlayerPrefs.HasKey("Unlock6"))
        {
            roundsSettings[4].bought = false;
        }
        else
        {
            roundsSettings[4].bought = true;
        }


        // Bought rounds lose their black plane. Unbought rounds the player can afford lose their
        // lock. Unaffordable rounds keep whatever lock state the scene gave them.
        for (int i = 0; i < roundsSettings.Count; i++)
        {
            roundsSettings[i].questions.SetActive(false);
            if (roundsSettings[i].bought)
            {
                roundsSettings[i].blackPlanes.SetActive(false);
            }
            else
            {
                if (nrOfDiaments >= roundsSettings[i].cost)
                {
                    roundsSettings[i].locks.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Opens the purchase question only when the balance covers the price. Nothing here checks
    /// whether the round is already bought.
    /// </summary>
    public void checkDiaments(int valueCheck)
    {

        

        if (nrOfDiaments >= roundsSettings[valueCheck].cost)
        {

            roundsSettings[valueCheck].questions.SetActive(true);
        }
    }

    public void checkBuyNo(int valueBuy)
    {
        roundsSettings[valueBuy].questions.SetActive(false);
    }

    /// <summary>
    /// Subtracts the cost without checking the balance itself. It relies on the question having
    /// been opened by checkDiaments. For example, 100 diamonds minus the cost of index 2 (80) saves
    /// 20.
    /// </summary>
    public void checkBuyYes(int valueBuyYes)
    {
        nrOfDiaments = nrOfDiaments - roundsSettings[valueBuyYes].cost;
        PlayerPrefs.SetInt("LiczbaKlejnotow", nrOfDiaments);
        txtDiaments.text = "" + nrOfDiaments;

        // The balance has changed, so lock states are recomputed. With 20 left, every unbought
        // round, even those costing 40, gets its lock back. The purchased round's bought field is
        // not updated here, so this loop treats it by balance like any other unbought round.
        for (int i = 0; i < roundsSettings.Count; i++)
        {
            roundsSettings[i].questions.SetActive(false);
            if (roundsSettings[i].bought)
            {
                roundsSettings[i].blackPlanes.SetActive(false);
            }
            else
            {
                if (nrOfDiaments >= roundsSettings[i].cost)
                {
                    roundsSettings[i].locks.SetActive(false);

                }
                else
                {
                    roundsSettings[i].locks.SetActive(true);
                }
            }
        }



        // Index 0 uses the key "Unlock2f", while the others use "UnlockN" with N equal to the
        // index plus 2. These keys must match the ones Start checks.
        switch (valueBuyYes)
        {
            case 0:
                PlayerPrefs.SetInt("Unlock2f", 1);
                break;
            case 1:

                PlayerPrefs.SetInt("Unlock3", 1);
                break;

            case 2:

                PlayerPrefs.SetInt("Unlock4", 1);
                break;

            case 3:

                PlayerPrefs.SetInt("Unlock5", 1);
                break;
            case 4:
                PlayerPrefs.SetInt("Unlock6", 1);
                break;
        }


        roundsSettings[valueBuyYes].blackPlanes.SetActive(false);

    }

    /// <summary>
    /// The static fields survive the scene load. Each background script then picks its look from
    /// this index in its own Start.
    /// </summary>
    public void chooseLvl(int value)
    {

 

        tloZiemia.numerZiemia = value;
        tloTecza.numerZiemia = value;
        tloChmurki.numerZiemia = value;
        tloKrajobraz.numerZiemia = value;
        tloKolor.numerZiemia = value;

        SceneManager.LoadScene("Loading");
    }

    public void toMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
