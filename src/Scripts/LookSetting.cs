/*
 * Lets the player pick a look for two grips, a brush grip and a floss grip, and keeps that choice
 * in PlayerPrefs as four integer codes: brush look, brush particle, floss look and floss particle.
 * The brush2… and floss2… methods preview a choice at once. Each copies a material onto a grip,
 * hands a particle system to the Controller01 on cont01, and records the pending codes in the nu…
 * fields. saveLookPrefs writes those pending codes, and Update copies the stored codes back into
 * the mirror fields every frame. lookSetJustify then rebuilds the whole look from the mirror
 * fields: materials, the extra diamond renderers, the toggle states and the particle systems. Look
 * and particle codes use one numbering from 0 to 16, so one number selects the matching material,
 * toggle and particle set.
 */
using UnityEngine;

/// <summary>
/// No object, material, particle or toggle field is assigned anywhere in this class, so each must
/// be set from outside before a method that uses it runs. An unassigned reference throws where it
/// is dereferenced, and any code later in that method is skipped.
/// </summary>
public class LookSetting : MonoBehaviour
{
    /// <summary>
    /// The two grips receive the copied materials. Only the Renderer components of these objects
    /// are used. diaBrush and diaBrushHL are extra brush renderers that lookSetJustify shows only
    /// for look 11, at most one at a time. diaFloss plays the same part for the floss grip.
    /// </summary>
    public GameObject brushGrip, flossGrip, diaBrush, diaBrushHL, diaFloss;

    /// <summary>
    /// Materials come in families, one per look. The plain names are the brush materials used by
    /// the brush2 methods. The TP-prefixed versions replace them in lookSetJustify when speedmode
    /// is above 3. The F-prefixed ones are the floss versions. Silver, gold and blue have no F
    /// version, so the floss grip reuses silverMat, goldMat and blueMat. The floss default look
    /// uses flossdefaultMat.
    /// </summary>
    public Material flossdefaultMat, silverMat, TPsilverMat, goldMat, TPgoldMat,
        defaultMat, TPdefaultMat, newyearMat, TPnewyearMat, 
        vallentineMat, TPvallentineMat, cherryMat, TPcherryMat,
        leavesMat, TPleavesMat, fireworksMat, TPfireworksMat,
        halloweenMat, TPhalloweenMat, xmasMat, TPxmasMat,
        blueMat, TPblueMat, diaMat, TPdiaMat,
        hinaMat, TPhinaMat, rainMat, TPrainMat,
        beachMat, TPbeachMat, grapeMat, TPgrapeMat,
        mapleMat, TPmapleMat, FdefaultMat, FnewyearMat,
        FvallentineMat, FcherryMat, FleavesMat, FfireworksMat,
        FhalloweenMat, FxmasMat, FhinaMat, FrainMat,
        FbeachMat, FgrapeMat, FmapleMat, FdiaMat;

    /// <summary>
    /// Particle systems handed to Controller01. The plain names go to pixy1 for the brush and the
    /// F-prefixed ones go to pixy2 for the floss. Silver, gold and blue have no set of their own.
    /// Blue falls back to the default set, and silver and gold leave the previously assigned set in
    /// place.
    /// </summary>
    public ParticleSystem defaultPtcl, newyearPtcl, vallentinePtcl, cherryPtcl,
        leavesPtcl, fireworksPtcl, halloweenPtcl, xmasPtcl,
        hinaPtcl, rainPtcl, beachPtcl, grapePtcl, maplePtcl,
        diaPtcl, FdefaultPtcl, FnewyearPtcl, FvallentinePtcl,
        FcherryPtcl, FleavesPtcl, FfireworksPtcl, FhalloweenPtcl,
        FxmasPtcl, FhinaPtcl, FrainPtcl, FbeachPtcl, FgrapePtcl,
        FmaplePtcl, FdiaPtcl;

    public Camera brushCam;

    /// <summary>
    /// Carries the Controller01 component whose pixy1 and pixy2 fields receive the chosen particle
    /// systems. GetComponent is called again on every assignment rather than cached.
    /// </summary>
    public GameObject cont01;

    /// <summary>
    /// One toggle per look for the brush (B prefix) and one per look for the floss (F prefix), 17
    /// in each group. For any code from 0 to 16, lookSetJustify sets the one toggle matching that
    /// code to true and the other 16 in the group to false.
    /// </summary>
    public UIToggle Bsilver, Fsilver, Bgold, Fgold, Bdefault, Fdefault,
        Bnewyear, Fnewyear, Bvalle, Fvalle, Bcherry, Fcherry,
        Bleaves, Fleaves, Bfireworks, Ffireworks, Bhalloween, Fhalloween,
        Bxmas, Fxmas, Bblue, Fblue, Bdia, Fdia, Bhina, Fhina,
        Brain, Frain, Bbeach, Fbeach, Bgrape, Fgrape, Bmaple, Fmaple;

    /// <summary>
    /// brushlookint, flosslookint, brushptcl and flossptcl mirror the stored PlayerPrefs codes.
    /// Update overwrites them every frame, so a value written to them from elsewhere lasts until
    /// the next frame at most. nuBrushLook is the pending brush look code set by a brush2 method
    /// and written only by saveLookPrefs.
    /// </summary>
    public int brushlookint, flosslookint, brushptcl, flossptcl, nuBrushLook;
    /// <summary>
    /// nuFlossLook, nuBparticle and nuFparticle are the other pending codes that saveLookPrefs
    /// writes. speedmode is reloaded from PlayerPrefs at the start of each lookSetJustify call.
    /// Only whether it exceeds 3 matters in this class.
    /// </summary>
    public int nuFlossLook, nuBparticle, nuFparticle, speedmode;

    // Start is called before the first frame update
    void Start()
    {
        // Only the brushLook key is tested. If it exists, the other three keys are left as they
        // are even if one of them is absent. PlayerPrefs.GetInt returns 0 for a missing key, so
        // the defaults written here are the same values Update would read without them.
        if (!PlayerPrefs.HasKey("brushLook"))
        {
            // Code 0 in all four keys means the default look and the default particles for both
            // grips.
            PlayerPrefs.SetInt("brushLook", 0);
            PlayerPrefs.SetInt("BPtcl", 0);
            PlayerPrefs.SetInt("flossLook", 0);
            PlayerPrefs.SetInt("FPtcl", 0);
            // Save writes the new keys to disk right away instead of when the application quits.
            PlayerPrefs.Save();
            Debug.Log("No look pref and generated.");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Reads all four codes every frame, so a code stored by saveLookPrefs or by other code
        // reaches these fields within one frame. lookSetJustify reads these fields, not
        // PlayerPrefs. If it runs in the same frame right after saveLookPrefs, it still applies
        // the previous codes.
        brushlookint = PlayerPrefs.GetInt("brushLook");
        flosslookint = PlayerPrefs.GetInt("flossLook");
        brushptcl = PlayerPrefs.GetInt("BPtcl");
        flossptcl = PlayerPrefs.GetInt("FPtcl");
    }

    //======================================
    //assign brush look functions

    public void brush2default()
    {
        // Renderer.material gives this renderer its own material instance, and
        // CopyPropertiesFromMaterial overwrites that instance's properties instead of swapping the
        // asset. Other objects that use defaultMat are not affected.
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(defaultMat);
        // The brush particle system is stored on Controller01. How and when it is played is
        // decided by that class.
        cont01.GetComponent<Controller01>().pixy1 = defaultPtcl;

        // nuBrushLook = 0 <-> BP = 0
        nuBrushLook = 0;
        // Look and particle codes are equal for every look except silver, gold and blue. These
        // pairs are what saveLookPrefs stores and what lookSetJustify later turns back into
        // materials and particles.
        nuBparticle = 0;
    }
    /// <summary>
    /// Silver changes only the material and the look code. pixy1 and nuBparticle keep whatever the
    /// previous selection set. For example, after brush2cherry then brush2silver, the pending codes
    /// are look 1 and particle 5, so after saving, lookSetJustify shows the silver material with
    /// the cherry particles.
    /// </summary>
    public void brush2silver()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(silverMat);
        nuBrushLook = 1;
    }
    /// <summary>
    /// Gold works like silver: it sets the material and look code 2 only, and the earlier particle
    /// choice carries over to the save.
    /// </summary>
    public void brush2gold()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(goldMat);
        nuBrushLook = 2;
    }
    /// <summary>
    /// Look and particle code 3. Like every brush2 method, this uses the plain material even when
    /// speedmode is above 3. The TP material is chosen only by lookSetJustify, and the diamond
    /// renderers and toggles are not touched here.
    /// </summary>
    public void brush2newyear()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(newyearMat);
        cont01.GetComponent<Controller01>().pixy1 = newyearPtcl;

        nuBrushLook = 3;
        nuBparticle = 3;
    }
    /// <summary>
    /// Look and particle code 4, pairing vallentineMat with vallentinePtcl.
    /// </summary>
    public void brush2vallentine()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(vallentineMat);
        cont01.GetComponent<Controller01>().pixy1 = vallentinePtcl;

        nuBrushLook = 4;
        nuBparticle = 4;
    }
    /// <summary>
    /// Look and particle code 5, pairing cherryMat with cherryPtcl.
    /// </summary>
    public void brush2cherry()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(cherryMat);
        cont01.GetComponent<Controller01>().pixy1 = cherryPtcl;

        nuBrushLook = 5;
        nuBparticle = 5;
    }
    /// <summary>
    /// Look and particle code 6, pairing leavesMat with leavesPtcl.
    /// </summary>
    public void brush2leaves()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(leavesMat);
        cont01.GetComponent<Controller01>().pixy1 = leavesPtcl;

        nuBrushLook = 6;
        nuBparticle = 6;
    }
    /// <summary>
    /// Look and particle code 7, pairing fireworksMat with fireworksPtcl.
    /// </summary>
    public void brush2fireworks()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(fireworksMat);
        cont01.GetComponent<Controller01>().pixy1 = fireworksPtcl;

        nuBrushLook = 7;
        nuBparticle = 7;
    }
    /// <summary>
    /// Look and particle code 8, pairing halloweenMat with halloweenPtcl.
    /// </summary>
    public void brush2halloween()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(halloweenMat);
        cont01.GetComponent<Controller01>().pixy1 = halloweenPtcl;

        nuBrushLook = 8;
        nuBparticle = 8;
    }
    /// <summary>
    /// Look and particle code 9, pairing xmasMat with xmasPtcl.
    /// </summary>
    public void brush2xmas()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(xmasMat);
        cont01.GetComponent<Controller01>().pixy1 = xmasPtcl;

        nuBrushLook = 9;
        nuBparticle = 9;
    }
    /// <summary>
    /// Blue has no particle set of its own, so it reuses defaultPtcl and records particle 0 under
    /// look 10. lookSetJustify maps particle codes 0 and 10 to the same default set, so the saved
    /// result is the same either way.
    /// </summary>
    public void brush2blue()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(blueMat);
        cont01.GetComponent<Controller01>().pixy1 = defaultPtcl;

        // nuBrushLook = 10 <-> BP = 0
        nuBrushLook = 10;
        nuBparticle = 0;
    }

    /// <summary>
    /// Code 11 for both look and particle. This only copies diaMat onto the grip. The diamond
    /// renderers that go with this look are switched on only by lookSetJustify, so the preview here
    /// shows the material without them.
    /// </summary>
    public void brush2diamond()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(diaMat);
        cont01.GetComponent<Controller01>().pixy1 = diaPtcl;

        nuBrushLook = 11;
        nuBparticle = 11;
    }

    /// <summary>
    /// Codes 12 through 16 follow the same pattern: each pairs one material with its own particle
    /// set under a single number for both look and particle.
    /// </summary>
    public void brush2hina()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(hinaMat);
        cont01.GetComponent<Controller01>().pixy1 = hinaPtcl;

        nuBrushLook = 12;
        nuBparticle = 12;
    }
    public void brush2rain()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(rainMat);
        cont01.GetComponent<Controller01>().pixy1 = rainPtcl;

        nuBrushLook = 13;
        nuBparticle = 13;
    }
    public void brush2beach()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(beachMat);
        cont01.GetComponent<Controller01>().pixy1 = beachPtcl;

        nuBrushLook = 14;
        nuBparticle = 14;
    }
    public void brush2grape()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(grapeMat);
        cont01.GetComponent<Controller01>().pixy1 = grapePtcl;

        nuBrushLook = 15;
        nuBparticle = 15;
    }
    public void brush2maple()
    {
        brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(mapleMat);
        cont01.GetComponent<Controller01>().pixy1 = maplePtcl;

        nuBrushLook = 16;
        nuBparticle = 16;
    }
    //=========================================
    // assign floss gripper looks
    public void floss2default()
    {
        // The floss side mirrors the brush side on flossGrip and pixy2. Its default look uses
        // flossdefaultMat, and its themed looks use the F-prefixed materials and particle systems.
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(flossdefaultMat);
        cont01.GetComponent<Controller01>().pixy2 = FdefaultPtcl;

        // nuFlossLook = 0 <-> FP = 0
        nuFlossLook = 0;
        nuFparticle = 0;
    }
    /// <summary>
    /// As with the brush, silver and gold leave pixy2 and nuFparticle as they were. silverMat is
    /// shared with the brush grip, but each renderer's material is its own instance, so this copy
    /// changes only flossGrip.
    /// </summary>
    public void floss2silver()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(silverMat);
        nuFlossLook = 1;
    }
    /// <summary>
    /// Gold sets the material and look code 2 only, and the particle code from the previous
    /// selection is kept.
    /// </summary>
    public void floss2gold()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(goldMat);
        nuFlossLook = 2;
    }
    /// <summary>
    /// Look and particle code 3. Floss materials have no speedmode variant, here or in
    /// lookSetJustify.
    /// </summary>
    public void floss2newyear()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FnewyearMat);
        cont01.GetComponent<Controller01>().pixy2 = FnewyearPtcl;

        // nuFlossLook = 3 <-> FP = 3
        nuFlossLook = 3;
        nuFparticle = 3;
    }
    /// <summary>
    /// Look and particle code 4 with the F-prefixed vallentine material and particles.
    /// </summary>
    public void floss2vallentine()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FvallentineMat);
        cont01.GetComponent<Controller01>().pixy2 = FvallentinePtcl;

        // nuFlossLook = 4 <-> FP = 4
        nuFlossLook = 4;
        nuFparticle = 4;
    }
    /// <summary>
    /// Codes 5 through 9 each pair an F-prefixed material with the F-prefixed particle system of
    /// the same theme and record the same number for both.
    /// </summary>
    public void floss2cherry()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FcherryMat);
        cont01.GetComponent<Controller01>().pixy2 = FcherryPtcl;

        // nuFlossLook = 5 <-> FP = 5
        nuFlossLook = 5;
        nuFparticle = 5;
    }
    public void floss2leaves()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FleavesMat);
        cont01.GetComponent<Controller01>().pixy2 = FleavesPtcl;

        // nuFlossLook = 6 <-> FP = 6
        nuFlossLook = 6;
        nuFparticle = 6;
    }
    public void floss2fireworks()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FfireworksMat);
        cont01.GetComponent<Controller01>().pixy2 = FfireworksPtcl;

        // nuFlossLook = 7 <-> FP = 7
        nuFlossLook = 7;
        nuFparticle = 7;
    }
    public void floss2halloween()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FhalloweenMat);
        cont01.GetComponent<Controller01>().pixy2 = FhalloweenPtcl;

        // nuFlossLook = 8 <-> FP = 8
        nuFlossLook = 8;
        nuFparticle = 8;
    }
    public void floss2xmas()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FxmasMat);
        cont01.GetComponent<Controller01>().pixy2 = FxmasPtcl;

        // nuFlossLook = 9 <-> FP = 9
        nuFlossLook = 9;
        nuFparticle = 9;
    }
    /// <summary>
    /// Blue shares blueMat with the brush and falls back to the default floss particles, recording
    /// particle 0 under look 10.
    /// </summary>
    public void floss2blue()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(blueMat);
        cont01.GetComponent<Controller01>().pixy2 = FdefaultPtcl;

        // nuFlossLook = 10 <-> FP = 0
        nuFlossLook = 10;
        nuFparticle = 0;
    }

    /// <summary>
    /// Code 11 uses FdiaMat. diaFloss is shown only when lookSetJustify later runs with floss look
    /// 11, not here.
    /// </summary>
    public void floss2diamond()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FdiaMat);
        cont01.GetComponent<Controller01>().pixy2 = FdiaPtcl;

        // nuFlossLook = 11 <-> FP = 11
        nuFlossLook = 11;
        nuFparticle = 11;
    }
    /// <summary>
    /// Codes 12 through 16 repeat the themed pattern with their F-prefixed material and particle
    /// pairs.
    /// </summary>
    public void floss2hina()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FhinaMat);
        cont01.GetComponent<Controller01>().pixy2 = FhinaPtcl;

        // nuFlossLook = 12 <-> FP = 12
        nuFlossLook = 12;
        nuFparticle = 12;
    }

    public void floss2rain()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FrainMat);
        cont01.GetComponent<Controller01>().pixy2 = FrainPtcl;

        // nuFlossLook = 13 <-> FP = 13
        nuFlossLook = 13;
        nuFparticle = 13;
    }

    public void floss2beach()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FbeachMat);
        cont01.GetComponent<Controller01>().pixy2 = FbeachPtcl;

        // nuFlossLook = 14 <-> FP = 14
        nuFlossLook = 14;
        nuFparticle = 14;
    }

    public void floss2grape()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FgrapeMat);
        cont01.GetComponent<Controller01>().pixy2 = FgrapePtcl;

        // nuFlossLook = 15 <-> FP = 15
        nuFlossLook = 15;
        nuFparticle = 15;
    }

    public void floss2maple()
    {
        flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FmapleMat);
        cont01.GetComponent<Controller01>().pixy2 = FmaplePtcl;

        // nuFlossLook = 16 <-> FP = 16
        nuFlossLook = 16;
        nuFparticle = 16;
    }

    /// <summary>
    /// Applies the stored look from the four mirror fields in four independent switches: brush
    /// material, floss material, brush particles and floss particles. Each switch handles only its
    /// listed codes. Any other value, such as 17 or -1, matches no case and leaves that part
    /// unchanged, including its toggles. This method never writes the nu… fields, so it does not
    /// change what saveLookPrefs would store.
    /// </summary>
    public void lookSetJustify()
    {
        Debug.Log("LookSetJustify fired.");

        // speedmode is read here rather than in Update. A value of 4 or more selects the TP brush
        // materials. A value of 3 or less, including the 0 returned for a missing key, selects the
        // plain ones.
        speedmode = PlayerPrefs.GetInt("speedmode");

        //==========================================
        switch (brushlookint)
        {
            // Each brush case follows the same three steps. It picks the TP or plain material by
            // speedmode, sets both diamond renderers, then sets the toggle group so only this
            // look's toggle is on. Every case except 11 hides both diamond renderers, so moving
            // away from the diamond look removes them.
            case 0:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPdefaultMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(defaultMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                // All 17 toggles are set explicitly, so the group ends in the same single-on state
                // whatever was on before.
                Bdefault.value = true;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            // Silver uses TPsilverMat or silverMat, hides the diamond renderers and turns on only
            // Bsilver.
            case 1:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPsilverMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(silverMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bsilver.value = true;
                Bdefault.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            // Gold uses TPgoldMat or goldMat in the same way. Its particles are not affected
            // because gold has no particle case.
            case 2:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPgoldMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(goldMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bgold.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            // From look 3 on, the themed materials also have particle sets. Those sets are
            // assigned by the brushptcl switch further down, from the separately stored particle
            // code, not here.
            case 3:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPnewyearMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(newyearMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bnewyear.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 4:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPvallentineMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(vallentineMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bvalle.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 5:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPcherryMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(cherryMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bcherry.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 6:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPleavesMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(leavesMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bleaves.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 7:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPfireworksMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(fireworksMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bfireworks.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bhalloween.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 8:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPhalloweenMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(halloweenMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bhalloween.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bxmas.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 9:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPxmasMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(xmasMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bxmas.value = true;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            // Blue uses TPblueMat or blueMat. From this case on, the toggles are listed in a fixed
            // order with the single true one in its own slot. The resulting state is still exactly
            // one toggle on.
            case 10:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPblueMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(blueMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bxmas.value = false;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = true;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            // Diamond is the only brush look that shows an extra renderer, and which one depends
            // on speedmode. Above 3, it uses TPdiaMat with diaBrushHL shown and diaBrush hidden.
            // Otherwise it uses diaMat with diaBrush shown and diaBrushHL hidden. Exactly one of
            // the two is visible in either branch.
            case 11:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPdiaMat);

                    diaBrush.GetComponent<Renderer>().enabled = false;
                    diaBrushHL.GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(diaMat);

                    diaBrush.GetComponent<Renderer>().enabled = true;
                    diaBrushHL.GetComponent<Renderer>().enabled = false;
                }
                
                Bxmas.value = false;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = false;
                Bdia.value = true;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            // Looks 12 to 16 repeat the plain pattern with their own TP and plain material pairs
            // and their own toggle.
            case 12:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPhinaMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(hinaMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bxmas.value = false;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = true;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 13:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPrainMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(rainMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bxmas.value = false;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = true;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 14:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPbeachMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(beachMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bxmas.value = false;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = true;
                Bgrape.value = false;
                Bmaple.value = false;
                break;

            case 15:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPgrapeMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(grapeMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bxmas.value = false;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = true;
                Bmaple.value = false;
                break;

            // Maple is the highest code handled. A brush look code above 16 skips this whole
            // switch, leaving the grip material, diamond renderers and B toggles as they were.
            case 16:
                if (speedmode > 3)
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(TPmapleMat);
                }
                else
                {
                    brushGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(mapleMat);
                }
                diaBrush.GetComponent<Renderer>().enabled = false;
                diaBrushHL.GetComponent<Renderer>().enabled = false;

                Bxmas.value = false;
                Bdefault.value = false;
                Bsilver.value = false;
                Bgold.value = false;
                Bnewyear.value = false;
                Bvalle.value = false;
                Bcherry.value = false;
                Bleaves.value = false;
                Bfireworks.value = false;
                Bhalloween.value = false;
                Bblue.value = false;
                Bdia.value = false;
                Bhina.value = false;
                Brain.value = false;
                Bbeach.value = false;
                Bgrape.value = false;
                Bmaple.value = true;
                break;
        }
        //===========================================
        switch (flosslookint)
        {
            // Floss cases pick one material with no speedmode check, then set diaFloss and the F
            // toggle group. Only case 11 shows diaFloss. Every other case hides it, so switching
            // away from diamond removes it.
            case 0:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(flossdefaultMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fdefault.value = true;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            // Silver and gold reuse the brush assets silverMat and goldMat, copied onto the floss
            // grip's own material instance.
            case 1:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(silverMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fsilver.value = true;
                Fdefault.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 2:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(goldMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fgold.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            // Themed floss looks 3 to 9 use their F-prefixed materials. Particles again come from
            // the separate flossptcl switch below.
            case 3:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FnewyearMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fnewyear.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 4:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FvallentineMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fvalle.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 5:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FcherryMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fcherry.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 6:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FleavesMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fleaves.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 7:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FfireworksMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Ffireworks.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Fhalloween.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 8:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FhalloweenMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fhalloween.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fxmas.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 9:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FxmasMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fxmas.value = true;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            // Blue reuses blueMat from the brush side and turns on only Fblue.
            case 10:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(blueMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fxmas.value = false;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = true;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            // Diamond uses FdiaMat and shows diaFloss. Unlike the brush, the floss has no
            // speedmode-dependent variant.
            case 11:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FdiaMat);
                diaFloss.GetComponent<Renderer>().enabled = true;

                Fxmas.value = false;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = false;
                Fdia.value = true;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            // Looks 12 to 16 each copy their F-prefixed material, hide diaFloss and turn on their
            // own toggle.
            case 12:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FhinaMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fxmas.value = false;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = true;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 13:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FrainMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fxmas.value = false;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = true;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 14:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FbeachMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fxmas.value = false;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = true;
                Fgrape.value = false;
                Fmaple.value = false;
                break;

            case 15:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FgrapeMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fxmas.value = false;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = true;
                Fmaple.value = false;
                break;

            case 16:
                flossGrip.GetComponent<Renderer>().material.CopyPropertiesFromMaterial(FmapleMat);
                diaFloss.GetComponent<Renderer>().enabled = false;

                Fxmas.value = false;
                Fdefault.value = false;
                Fsilver.value = false;
                Fgold.value = false;
                Fnewyear.value = false;
                Fvalle.value = false;
                Fcherry.value = false;
                Fleaves.value = false;
                Ffireworks.value = false;
                Fhalloween.value = false;
                Fblue.value = false;
                Fdia.value = false;
                Fhina.value = false;
                Frain.value = false;
                Fbeach.value = false;
                Fgrape.value = false;
                Fmaple.value = true;
                break;
        }

        //=============================================

        switch (brushptcl)
        {
            // Particle codes 1 and 2, and any value outside 0 to 16, have no case, so pixy1 keeps
            // the system it already held. Every listed code maps to the set of the same theme.
            case 0:
                cont01.GetComponent<Controller01>().pixy1 = defaultPtcl;
                break;

            case 3:
                cont01.GetComponent<Controller01>().pixy1 = newyearPtcl;
                break;
            case 4:
                cont01.GetComponent<Controller01>().pixy1 = vallentinePtcl;
                break;
            case 5:
                cont01.GetComponent<Controller01>().pixy1 = cherryPtcl;
                break;
            case 6:
                cont01.GetComponent<Controller01>().pixy1 = leavesPtcl;
                break;
            case 7:
                cont01.GetComponent<Controller01>().pixy1 = fireworksPtcl;
                break;
            case 8:
                cont01.GetComponent<Controller01>().pixy1 = halloweenPtcl;
                break;
            case 9:
                cont01.GetComponent<Controller01>().pixy1 = xmasPtcl;
                break;

            // Code 10 maps to the default set. brush2blue stores particle 0 for look 10, so
            // defaultPtcl results either way.
            case 10:
                cont01.GetComponent<Controller01>().pixy1 = defaultPtcl;
                break;

            // Code 11 gives the diamond particles whether or not speedmode is above 3. Only the
            // material and renderer choice depend on speedmode.
            case 11:
                cont01.GetComponent<Controller01>().pixy1 = diaPtcl;
                break;

            case 12:
                cont01.GetComponent<Controller01>().pixy1 = hinaPtcl;
                break;

            case 13:
                cont01.GetComponent<Controller01>().pixy1 = rainPtcl;
                break;
            case 14:
                cont01.GetComponent<Controller01>().pixy1 = beachPtcl;
                break;
            case 15:
                cont01.GetComponent<Controller01>().pixy1 = grapePtcl;
                break;

            case 16:
                cont01.GetComponent<Controller01>().pixy1 = maplePtcl;
                break;
        }

        switch (flossptcl)
        {
            // Same mapping for the floss particles on pixy2, using the F-prefixed systems. Codes 1
            // and 2 and out-of-range values leave pixy2 unchanged.
            case 0:
                cont01.GetComponent<Controller01>().pixy2 = FdefaultPtcl;
                break;

            case 3:
                cont01.GetComponent<Controller01>().pixy2 = FnewyearPtcl;
                break;
            case 4:
                cont01.GetComponent<Controller01>().pixy2 = FvallentinePtcl;
                break;
            case 5:
                cont01.GetComponent<Controller01>().pixy2 = FcherryPtcl;
                break;
            case 6:
                cont01.GetComponent<Controller01>().pixy2 = FleavesPtcl;
                break;
            case 7:
                cont01.GetComponent<Controller01>().pixy2 = FfireworksPtcl;
                break;
            case 8:
                cont01.GetComponent<Controller01>().pixy2 = FhalloweenPtcl;
                break;
            case 9:
                cont01.GetComponent<Controller01>().pixy2 = FxmasPtcl;
                break;

            // Code 10 again falls back to the default floss particles, matching floss2blue.
            case 10:
                cont01.GetComponent<Controller01>().pixy2 = FdefaultPtcl;
                break;

            case 11:
                cont01.GetComponent<Controller01>().pixy2 = FdiaPtcl;
                break;

            case 12:
                cont01.GetComponent<Controller01>().pixy2 = FhinaPtcl;
                break;

            case 13:
                cont01.GetComponent<Controller01>().pixy2 = FrainPtcl;
                break;
            case 14:
                cont01.GetComponent<Controller01>().pixy2 = FbeachPtcl;
                break;
            case 15:
                cont01.GetComponent<Controller01>().pixy2 = FgrapePtcl;
                break;

            case 16:
                cont01.GetComponent<Controller01>().pixy2 = FmaplePtcl;
                break;
        }
    }

    /// <summary>
    /// Writes the four pending codes chosen through the brush2 and floss2 methods, always all four
    /// together. If a grip has not been changed since this component was created, its stored codes
    /// become the fields' initial values, 0 unless set from outside, and these replace the earlier
    /// saved look.
    /// </summary>
    public void saveLookPrefs()
    {
        PlayerPrefs.SetInt("brushLook", nuBrushLook);
        // The look and particle keys are stored separately. This is what lets a silver or gold
        // look keep an earlier particle code.
        PlayerPrefs.SetInt("BPtcl", nuBparticle);
        PlayerPrefs.SetInt("flossLook", nuFlossLook);
        PlayerPrefs.SetInt("FPtcl", nuFparticle);
        // Save writes to disk at once. The new values reach the mirror fields on the next Update
        // and appear on the grips only when lookSetJustify runs after that.
        PlayerPrefs.Save();
    }

}
