/*
 * Recolours a set of UI images and drives a light animator in response to quiz events, fading each
 * image between palettes with its own coroutine. Set dispatches string events to a start sequence,
 * a success response or a next-question response, while Lost, DefaultIEP, LightFireproof and
 * SetColor are called directly. The palette chosen depends on the static GameScript.mode and on
 * numberQuestion and fireproofSum read from the GameScript on mainCamera, with thresholds 6, 7 and
 * 8 in mode 1 and 9, 10 and 11 in modes 2 and 3. Default holds the base colour most targets derive
 * from. No fade is ever stopped, so two fades on one image both keep writing until each ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Background : MonoBehaviour {
    /// <summary>
    /// Base colour from which most fade targets are built; SetColor updates it, and each fade reads
    /// it only at the moment it is started.
    /// </summary>
    public Color Default;
    public GameObject LightSystem;
    /// <summary>
    /// Every reference except mainCamera, LightSystem and succesfullFone is read through
    /// GetComponent&lt;Image&gt;() on each access, so each needs an Image; mainCamera must carry a
    /// GameScript, and LightSystem and succesfullFone an Animator.
    /// </summary>
    public GameObject mainCamera,backImg,backBlack,red,ladder,portal,succesfullFone;
    /// <summary>
    /// The loops here index 0 to 3 directly, so both arrays need four assigned elements; lights and
    /// spots are recoloured as groups, with element 0 supplying the start colour for each group
    /// fade.
    /// </summary>
    public GameObject[] lights = new GameObject[4];
    public GameObject[] spots = new GameObject[4];




	/// <summary>
	/// Stores value as Default and recolours at once, keeping each image's current alpha so hidden
	/// or dimmed images stay that way. backImg takes a darker shade: value (0.5, 0.6, 0.7) gives
	/// (0.42, 0.4, 0.58). backBlack is left alone.
	/// </summary>
	public void SetColor(Color value)
	{
        Default = value;
        red.GetComponent<Image>().color = new Color(value.r,value.g,value.b,red.GetComponent<Image>().color.a);
        ladder.GetComponent<Image>().color = new Color(value.r, value.g, value.b, ladder.GetComponent<Image>().color.a);
        portal.GetComponent<Image>().color = new Color(value.r, value.g, value.b, portal.GetComponent<Image>().color.a);
        backImg.GetComponent<Image>().color = new Color(value.r-0.08f, value.g-0.2f, value.b - 0.12f, backImg.GetComponent<Image>().color.a);
        // All four lights and spots get the plain base colour, again keeping their own alpha.
        for (int x = 0; x<4; x++)
        {
            lights[x].GetComponent<Image>().color = new Color(value.r,value.g,value.b, lights[x].GetComponent<Image>().color.a);
            spots[x].GetComponent<Image>().color = new Color(value.r, value.g, value.b, spots[x].GetComponent<Image>().color.a);
        }
    }

    /// <summary>
    /// Matches by prefix and in this order, so any string beginning with "start" runs Play whatever
    /// follows; "bulletproof" is recognised but does nothing, and unmatched strings are ignored. A
    /// null string throws on StartsWith.
    /// </summary>
    public void Set(string set)
    {
        if(set.StartsWith("start"))
        {
            StartCoroutine(Play());
        }
        else if (set.StartsWith("successfull"))
        {
            Successfull();
        }
        else if (set.StartsWith("next_question"))
        {
            NextQuestion();
        }
        else if (set.StartsWith("bulletproof"))
        {

        }
    }

    /// <summary>
    /// Success response. In mode 1, up to question 6 the light animator gets "in" and backImg fades
    /// back to Default; at 7 only the trigger fires; above 7 the lights and spots dim to Default at
    /// alpha 0.33 and 0.08, red returns to Default, portal becomes opaque and backImg and ladder
    /// fade to a deeper shade. Modes 2 and 3 repeat this with every threshold three higher; any
    /// other mode changes nothing.
    /// </summary>
    void Successfull()
    {
        if (GameScript.mode == 1)
        {
            if(mainCamera.GetComponent<GameScript>().numberQuestion <= 6)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, Default, 0.01f, 0.02f));
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion == 7)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion > 7)
            {
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r,Default.g,Default.b, 0.33f), 0.01f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0.08f), 0.01f, 0.02f));
                
                StartCoroutine(RedImgColor(red.GetComponent<Image>().color, Default, 0.01f, 0.02f));
                // Portal keeps its current RGB and only its alpha moves to 1; this fade waits 0.02
                // s per step, so it lasts about twice as long as the 0.01 s fades beside it.
                StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(portal.GetComponent<Image>().color.r, portal.GetComponent<Image>().color.g, portal.GetComponent<Image>().color.b, 1), 0.02f, 0.02f));
                // Deeper shade: Default (0.5, 0.6, 0.7) gives (0.3, 0.16, 0.46); backImg keeps its
                // alpha while ladder's alpha becomes 0.7.
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(Default.r - 0.2f, Default.g - 0.44f, Default.b - 0.24f, backImg.GetComponent<Image>().color.a), 0.01f, 0.02f));
                StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(Default.r - 0.2f, Default.g - 0.44f, Default.b - 0.24f, 0.7f), 0.01f, 0.02f));
            }
        }
        else if (GameScript.mode == 2 || GameScript.mode == 3)
        {
            if (mainCamera.GetComponent<GameScript>().numberQuestion <= 9)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, Default, 0.01f, 0.02f));
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion == 10)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion > 10)
            {
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0.33f), 0.01f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0.08f), 0.01f, 0.02f));
                
                StartCoroutine(RedImgColor(red.GetComponent<Image>().color, Default, 0.01f, 0.02f));
                StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(portal.GetComponent<Image>().color.r, portal.GetComponent<Image>().color.g, portal.GetComponent<Image>().color.b, 1), 0.02f, 0.02f));
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(Default.r - 0.2f, Default.g - 0.44f, Default.b - 0.24f, backImg.GetComponent<Image>().color.a), 0.01f, 0.02f));
                StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(Default.r - 0.2f, Default.g - 0.44f, Default.b - 0.24f, 0.7f), 0.01f, 0.02f));
            }
        }
    }

    /// <summary>
    /// Next-question response, keyed on the same mode and question thresholds as Successfull. Up to
    /// question 6 in mode 1 (9 in modes 2 and 3) the normal palette returns and the animator gets
    /// "out"; at 7 (10) Hard runs; at 8 (11) the animator gets "in" and the scene fades to the red
    /// palette; above that the same red palette is applied without a trigger.
    /// </summary>
    void NextQuestion()
    {
        if (GameScript.mode == 1)
        {if (mainCamera.GetComponent<GameScript>().numberQuestion <= 6)
            {
                DefaultIE();
                LightSystem.GetComponent<Animator>().SetTrigger("out");
                // Runs alongside the backImg fade that DefaultIE just started toward Default; both
                // use the same step and wait, so both write the same image over the same span,
                // this one toward the SetColor shade.
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(Default.r - 0.08f, Default.g - 0.2f, Default.b - 0.12f, backImg.GetComponent<Image>().color.a), 0.01f, 0.02f));
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion == 7)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("out");
                StartCoroutine(Hard());
            }
            else if(mainCamera.GetComponent<GameScript>().numberQuestion == 8)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
                // Red palette: lights and spots fade to zero alpha, red and backImg to pure red,
                // ladder to black and portal to alpha 0.7 with its current hue. Both group fades
                // start from element 0's current colour, so every light and spot takes that colour
                // on the first step.
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(RedImgColor(red.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(0, 0, 0), 0.01f, 0.02f));
                StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(portal.GetComponent<Image>().color.r, portal.GetComponent<Image>().color.g, portal.GetComponent<Image>().color.b, 0.7f), 0.02f, 0.02f));
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion > 8)
            {
                // Same red palette as the step before, but without firing the animator, so each
                // later question reapplies it starting from whatever the images currently show.
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(RedImgColor(red.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(0, 0, 0), 0.01f, 0.02f));
                StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(portal.GetComponent<Image>().color.r, portal.GetComponent<Image>().color.g, portal.GetComponent<Image>().color.b, 0.7f), 0.02f, 0.02f));
            }
        }
        else if (GameScript.mode == 2 || GameScript.mode == 3)
        {
            if (mainCamera.GetComponent<GameScript>().numberQuestion <= 9)
            {
                DefaultIE();
                LightSystem.GetComponent<Animator>().SetTrigger("out");
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(Default.r - 0.08f, Default.g - 0.2f, Default.b - 0.12f, backImg.GetComponent<Image>().color.a), 0.01f, 0.02f));
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion == 10)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("out");
                StartCoroutine(Hard());
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion == 11)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(RedImgColor(red.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(0, 0, 0), 0.01f, 0.02f));
                StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(portal.GetComponent<Image>().color.r, portal.GetComponent<Image>().color.g, portal.GetComponent<Image>().color.b, 0.7f), 0.02f, 0.02f));
            }
            else if (mainCamera.GetComponent<GameScript>().numberQuestion > 11)
            {
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0), 0.01f, 0.02f));
                StartCoroutine(RedImgColor(red.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
                StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(0, 0, 0), 0.01f, 0.02f));
                StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(portal.GetComponent<Image>().color.r, portal.GetComponent<Image>().color.g, portal.GetComponent<Image>().color.b, 0.7f), 0.02f, 0.02f));
            }
        }
    }

    /// <summary>
    /// Turns every image red, with lights fully opaque and spots at alpha 0.11, then LostIE
    /// restores the normal palette. backBlack is not touched here.
    /// </summary>
    public void Lost()
    {
        LightSystem.GetComponent<Animator>().SetTrigger("in");
        StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(1,0,0, 1), 0.01f, 0.02f));
        StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(1, 0, 0, 0.11f), 0.01f, 0.02f));
        StartCoroutine(RedImgColor(red.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
        StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
        StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
        StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(1, 0, 0), 0.01f, 0.02f));
        StartCoroutine(LostIE());
    }

    /// <summary>
    /// The 2-second wait lets the red fades, about 50 steps each, run before DefaultIE starts new
    /// fades from whatever colours are then on screen.
    /// </summary>
    IEnumerator LostIE()
    {
        yield return new WaitForSeconds(2);
        DefaultIE();
    }

    /// <summary>
    /// Public path to the normal palette that also fires the animator's "in" trigger, which
    /// DefaultIE alone does not.
    /// </summary>
    public void DefaultIEP()
    {
        LightSystem.GetComponent<Animator>().SetTrigger("in");
        DefaultIE();
    }

    /// <summary>
    /// Fades back to the normal palette: lights to Default at full alpha, spots at 0.2, red,
    /// backImg, ladder and portal to Default including Default's own alpha, and backBlack to
    /// transparent. Each fade starts from the colour shown at call time.
    /// </summary>
    void DefaultIE()
    {
        
        StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 1), 0.01f, 0.02f));
        StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0.2f), 0.01f, 0.02f));
        StartCoroutine(RedImgColor(red.GetComponent<Image>().color, Default, 0.01f, 0.02f));
        StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, Default, 0.01f, 0.02f));
        StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, Default, 0.01f, 0.02f)); 
        StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, Default, 0.01f, 0.02f));
        StartCoroutine(BackBlackImgColor(backBlack.GetComponent<Image>().color, new Color(1, 1, 1, 0), 0.02f, 0.02f));
    }

    /// <summary>
    /// Start sequence: after 0.8 s the animator gets "start", and after another second backImg
    /// fades to Default. This fade steps by 0.01, so it takes about 100 writes, twice as many as
    /// the other fades.
    /// </summary>
    IEnumerator Play()
    {
        yield return new WaitForSeconds(0.8f);
        LightSystem.GetComponent<Animator>().SetTrigger("start");
        yield return new WaitForSeconds(1f);
        StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, Default, 0.01f, 0.01f));
    }

    /// <summary>
    /// Red goes to pure red first with 0.05 s waits, about 2.5 s over 50 steps, so it is still
    /// fading when the rest starts after 2 s. backImg then turns red, ladder black, backBlack
    /// opaque white and portal alpha 0.7 with the hue it shows after the wait.
    /// </summary>
    IEnumerator Hard()
    {
        StartCoroutine(RedImgColor(red.GetComponent<Image>().color, new Color(1, 0, 0), 0.05f, 0.02f));
        yield return new WaitForSeconds(2);
        StartCoroutine(BackImgColor(backImg.GetComponent<Image>().color, new Color(1, 0, 0), 0.02f, 0.02f));
        StartCoroutine(LadderImgColor(ladder.GetComponent<Image>().color, new Color(0, 0, 0), 0.02f, 0.02f));
        StartCoroutine(BackBlackImgColor(backBlack.GetComponent<Image>().color, new Color(1, 1, 1, 1), 0.02f, 0.02f));
        StartCoroutine(PortalImgColor(portal.GetComponent<Image>().color, new Color(portal.GetComponent<Image>().color.r, portal.GetComponent<Image>().color.g, portal.GetComponent<Image>().color.b, 0.7f), 0.02f, 0.02f));
        // The lights and spots fade to fixed zero-alpha colours unless this is question
        // fireproofSum + 1; in that case Hard leaves them as they are.
        if (mainCamera.GetComponent<GameScript>().numberQuestion != mainCamera.GetComponent<GameScript>().fireproofSum + 1)
        {
            StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(0.00f, 0.33f, 0.53f, 0), 0.02f, 0.02f));
            StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(0.47f, 0.78f, 1f, 0), 0.02f, 0.02f));
        }
    }

    /// <summary>
    /// Shared fade pattern: temp rises from 0 by range after each wait of time seconds, and each
    /// pass writes Color.Lerp(_this, _set, temp) to the image. With range 0.02 and time 0.01 that
    /// is about 50 writes, each wait lasting at least one frame. range must be positive, otherwise
    /// temp never reaches 1 and the loop never ends. The start colour is the value passed in, not
    /// reread, so callers capture it when starting the fade.
    /// </summary>
    IEnumerator BackImgColor(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            backImg.GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }
    /// <summary>
    /// Same fade pattern applied to red.
    /// </summary>
    IEnumerator RedImgColor(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            red.GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }
    /// <summary>
    /// Same fade pattern applied to ladder.
    /// </summary>
    IEnumerator LadderImgColor(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            ladder.GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }
    /// <summary>
    /// Same fade pattern applied to backBlack, which callers show or hide by its alpha.
    /// </summary>
    IEnumerator BackBlackImgColor(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            backBlack.GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }
    /// <summary>
    /// Same fade pattern applied to portal.
    /// </summary>
    IEnumerator PortalImgColor(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            portal.GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }

    /// <summary>
    /// Writes one lerped colour to all four lights each step, so the lights move together as a
    /// group.
    /// </summary>
    IEnumerator LightsImgColor(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            for(int a = 0; a< 4; a++)
            {
                lights[a].GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            }            
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }
    /// <summary>
    /// Works the same as LightsImgColor: it interpolates all four channels, not alpha only, so
    /// callers pass targets carrying both the RGB and the alpha they want.
    /// </summary>
    IEnumerator LightsImgAlfa(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            for (int a = 0; a < 4; a++)
            {
                lights[a].GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            }
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }
    /// <summary>
    /// Group fade for the four spots, interpolating all channels like LightsImgAlfa.
    /// </summary>
    IEnumerator SpotsImgAlfa(Color _this, Color _set, float time, float range)
    {
        float temp = 0;
        while (temp <= 1)
        {
            for (int a = 0; a < 4; a++)
            {
                spots[a].GetComponent<Image>().color = Color.Lerp(_this, _set, temp);
            }
            yield return new WaitForSeconds(time);
            temp += range;
        }
    }


    /// <summary>
    /// Public entry that runs the chase sequence as a coroutine so the caller is not blocked.
    /// </summary>
    public void LightFireproof()
    {
        StartCoroutine(LightFireproofIE());
    }

    /// <summary>
    /// In mode 1 the animator gets "in" at question 8; after 1.4 s succesfullFone starts, then two
    /// rounds walk a bright light across the four lamps at 0.4 s per step, 3.2 s in all. Every lamp
    /// then turns white before fading. The "stop" trigger fires right after those fades are
    /// started, not after they finish.
    /// </summary>
    IEnumerator LightFireproofIE()
    {
        if(GameScript.mode == 1)
        {
            if (mainCamera.GetComponent<GameScript>().numberQuestion == 8)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
            }
            yield return new WaitForSeconds(1.4f);
            succesfullFone.GetComponent<Animator>().SetTrigger("start");
            // Each step lights lamp b and dims the one before it, wrapping so b = 0 dims lamp 3, b
            // = 1 dims 0, b = 2 dims 1 and b = 3 dims 2.
            for (int a = 0; a < 2; a++)
            {
                for (int b = 0; b < 4; b++)
                {
                    lights[b].GetComponent<Image>().color = new Color(1, 1, 1, 0.8f);
                    spots[b].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
                    if (b != 0)
                    {
                        lights[b - 1].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.33f);
                        spots[b - 1].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.08f);
                    }
                    else
                    {
                        lights[3].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.33f);
                        spots[3].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.08f);
                    }
                    yield return new WaitForSeconds(0.4f);
                }
            }
            for (int a = 0; a < 4; a++)
            {
                lights[a].GetComponent<Image>().color = Color.white;
                spots[a].GetComponent<Image>().color = new Color(1, 1, 1, 0.6f);
            }
            // At question fireproofSum + 1 the lamps fade to fixed zero-alpha colours, about 1.5 s
            // at 0.03 s a step; otherwise they return to the dim Default palette, about 3 s at
            // 0.06 s a step.
            if (mainCamera.GetComponent<GameScript>().numberQuestion == mainCamera.GetComponent<GameScript>().fireproofSum + 1)
            {
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(0.00f, 0.33f, 0.53f, 0), 0.03f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(0.47f, 0.78f, 1f, 0), 0.03f, 0.02f));
            }
            else
            {
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r,Default.g,Default.b, 0.33f ), 0.06f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0.08f), 0.06f, 0.02f));
            }
            succesfullFone.GetComponent<Animator>().SetTrigger("stop");
        }
        else if (GameScript.mode == 2 || GameScript.mode == 3)
        {
            // Modes 2 and 3 follow the same sequence, but the trigger fires at question 11 and the
            // final choice tests question 10 rather than fireproofSum + 1.
            if(mainCamera.GetComponent<GameScript>().numberQuestion == 11)
            {
                LightSystem.GetComponent<Animator>().SetTrigger("in");
            }
            yield return new WaitForSeconds(1.4f);
            succesfullFone.GetComponent<Animator>().SetTrigger("start");
            for (int a = 0; a < 2; a++)
            {
                for (int b = 0; b < 4; b++)
                {
                    lights[b].GetComponent<Image>().color = new Color(1, 1, 1, 0.8f);
                    spots[b].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
                    if (b != 0)
                    {
                        lights[b - 1].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.33f);
                        spots[b - 1].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.08f);
                    }
                    else
                    {
                        lights[3].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.33f);
                        spots[3].GetComponent<Image>().color = new Color(Default.r, Default.g, Default.b, 0.08f);
                    }
                    yield return new WaitForSeconds(0.4f);
                }
            }
            for (int a = 0; a < 4; a++)
            {
                lights[a].GetComponent<Image>().color = Color.white;
                spots[a].GetComponent<Image>().color = new Color(1, 1, 1, 0.6f);
            }
            if (mainCamera.GetComponent<GameScript>().numberQuestion == 10)
            {
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(0.00f, 0.33f, 0.53f, 0), 0.03f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(0.47f, 0.78f, 1f, 0), 0.03f, 0.02f));
            }
            else
            {
                StartCoroutine(LightsImgAlfa(lights[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0.33f), 0.06f, 0.02f));
                StartCoroutine(SpotsImgAlfa(spots[0].GetComponent<Image>().color, new Color(Default.r, Default.g, Default.b, 0.08f), 0.06f, 0.02f));
            }
            succesfullFone.GetComponent<Animator>().SetTrigger("stop");
        }
    }



}
