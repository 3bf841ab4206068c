/*
 * Switches between four slot pages by setting sprite alpha to 1 for the chosen page and 0 for the
 * other three, rather than enabling or disabling objects. For slots 1 to 3 it then reads that
 * slot's ID string from the CompetitionSetting component on compeview and shows only the matching
 * animal sprite for that slot. Each call touches only the chosen slot's animal group, so animal
 * sprites of other slots keep whatever alpha an earlier call gave them.
 */
using UnityEngine;

public class SlotPageToggle : MonoBehaviour
{

    /// <summary>
    /// Must carry a CompetitionSetting component, because slot1Active to slot3Active read its slot
    /// IDs through GetComponent on every call without checking the result.
    /// </summary>
    public GameObject compeview;
    /// <summary>
    /// The four page sprites; after any slotNActive call exactly one of them has alpha 1.
    /// </summary>
    public UISprite slot0;
    public UISprite slot1;
    public UISprite slot2;
    public UISprite slot3;

    /// <summary>
    /// Animal sprites for slot 1; after slot1Active at most one of these four is visible.
    /// </summary>
    public UISprite slot1Rabbit;
    public UISprite slot1Turtle;
    public UISprite slot1Bear;
    public UISprite slot1Horse;

    public UISprite slot2Rabbit;
    public UISprite slot2Turtle;
    public UISprite slot2Bear;
    public UISprite slot2Horse;

    public UISprite slot3Rabbit;
    public UISprite slot3Turtle;
    public UISprite slot3Bear;
    public UISprite slot3Horse;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Slot 0 has no animal sprites, so this only swaps the page and leaves every animal group as
    /// it was.
    /// </summary>
    public void slot0Active()
    {
        slot0.alpha = 1;
        slot1.alpha = 0;
        slot2.alpha = 0;
        slot3.alpha = 0;
    }

    public void slot1Active()
    {
        slot1.alpha = 1;
        slot0.alpha = 0;
        slot2.alpha = 0;
        slot3.alpha = 0;

        CompetitionSetting setting = compeview.GetComponent<CompetitionSetting>();
        // The match is exact and case-sensitive, so an ID of "rabbit" fails every branch and lands
        // in the else case.
        if(setting.slot1ID == "Rabbit")
        {
            slot1Rabbit.alpha = 1;
            slot1Turtle.alpha = 0;
            slot1Bear.alpha = 0;
            slot1Horse.alpha = 0;
        }
        else if(setting.slot1ID == "Turtle")
        {
            slot1Rabbit.alpha = 0;
            slot1Turtle.alpha = 1;
            slot1Bear.alpha = 0;
            slot1Horse.alpha = 0;
        }
        else if (setting.slot1ID == "Bear")
        {
            slot1Rabbit.alpha = 0;
            slot1Turtle.alpha = 0;
            slot1Bear.alpha = 1;
            slot1Horse.alpha = 0;
        }
        else if (setting.slot1ID == "Horse")
        {
            slot1Rabbit.alpha = 0;
            slot1Turtle.alpha = 0;
            slot1Bear.alpha = 0;
            slot1Horse.alpha = 1;
        }
        else
        {
            // A null, empty or unknown ID hides all four animals, so the page shows with no
            // animal.
            slot1Rabbit.alpha = 0;
            slot1Turtle.alpha = 0;
            slot1Bear.alpha = 0;
            slot1Horse.alpha = 0;
        }
    }

    public void slot2Active()
    {
        slot2.alpha = 1;
        slot1.alpha = 0;
        slot0.alpha = 0;
        slot3.alpha = 0;

        // The ID is read fresh on each activation, so a change in CompetitionSetting appears the
        // next time this page is shown.
        CompetitionSetting setting = compeview.GetComponent<CompetitionSetting>();
        if (setting.slot2ID == "Rabbit")
        {
            slot2Rabbit.alpha = 1;
            slot2Turtle.alpha = 0;
            slot2Bear.alpha = 0;
            slot2Horse.alpha = 0;
        }
        else if (setting.slot2ID == "Turtle")
        {
            slot2Rabbit.alpha = 0;
            slot2Turtle.alpha = 1;
            slot2Bear.alpha = 0;
            slot2Horse.alpha = 0;
        }
        else if (setting.slot2ID == "Bear")
        {
            slot2Rabbit.alpha = 0;
            slot2Turtle.alpha = 0;
            slot2Bear.alpha = 1;
            slot2Horse.alpha = 0;
        }
        else if (setting.slot2ID == "Horse")
        {
            slot2Rabbit.alpha = 0;
            slot2Turtle.alpha = 0;
            slot2Bear.alpha = 0;
            slot2Horse.alpha = 1;
        }
        else
        {
            slot2Rabbit.alpha = 0;
            slot2Turtle.alpha = 0;
            slot2Bear.alpha = 0;
            slot2Horse.alpha = 0;
        }
    }

    public void slot3Active()
    {
        slot3.alpha = 1;
        slot1.alpha = 0;
        slot2.alpha = 0;
        slot0.alpha = 0;

        // Follows the same pattern as slot1Active, using slot3ID and the slot 3 sprites.
        CompetitionSetting setting = compeview.GetComponent<CompetitionSetting>();
        if (setting.slot3ID == "Rabbit")
        {
            slot3Rabbit.alpha = 1;
            slot3Turtle.alpha = 0;
            slot3Bear.alpha = 0;
            slot3Horse.alpha = 0;
        }
        else if (setting.slot3ID == "Turtle")
        {
            slot3Rabbit.alpha = 0;
            slot3Turtle.alpha = 1;
            slot3Bear.alpha = 0;
            slot3Horse.alpha = 0;
        }
        else if (setting.slot3ID == "Bear")
        {
            slot3Rabbit.alpha = 0;
            slot3Turtle.alpha = 0;
            slot3Bear.alpha = 1;
            slot3Horse.alpha = 0;
        }
        else if (setting.slot3ID == "Horse")
        {
            slot3Rabbit.alpha = 0;
            slot3Turtle.alpha = 0;
            slot3Bear.alpha = 0;
            slot3Horse.alpha = 1;
        }
        else
        {
            slot3Rabbit.alpha = 0;
            slot3Turtle.alpha = 0;
            slot3Bear.alpha = 0;
            slot3Horse.alpha = 0;
        }
    }
}
