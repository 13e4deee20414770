/*
 * Runs the location screen: four character slots whose two action icons fan out when a slot is
 * opened, forward and back arrows, and Map and Deck Manager buttons. Other code fills it through
 * the static Instance by calling UpdateIcons, UpdateArrows and the menu-button methods, which
 * store callbacks in fields. Update raycasts each mouse release, matches the hit object by name
 * and runs the stored callback. The pause flag, set during camera fades in Start and Transfer,
 * shuts off both input and the per-frame icon animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LocationController : MonoBehaviour
{
    /// <summary>
    /// One speaker entry for GetVoice, which compares Name by exact string equality and uses the
    /// first match.
    /// </summary>
    [Serializable]
    public class VoiceSettings
    {
        public string Name = "BeardedStranger";
        public Conversation.TalkSize VoiceSize = Conversation.TalkSize.Neutral;
    }

    /// <summary>
    /// One root per slot, indexed 0 to 3; Start, UpdateIcons and Update all index four entries, and
    /// each root needs children named "Character Icon", "Function Icon 1" and "Function Icon 2",
    /// since they are found by name.
    /// </summary>
    [SerializeField]
    private GameObject[] _characterObjects;

    /// <summary>
    /// The "Map" and "Deck Manager" buttons are looked up by name under this arrow's parent, so
    /// they must stay its siblings.
    /// </summary>
    [SerializeField]
    private GameObject _proceedObject;

    [SerializeField]
    private GameObject _receedObject;

    [SerializeField]
    private VoiceSettings[] _voiceSettings;

    [SerializeField]
    private Popup _popup;

    [SerializeField]
    private float _moveSpeed = 1.0f;

    /// <summary>
    /// Added to or taken from every scale axis per second; with the defaults a 0.02 s frame changes
    /// it by 0.04, far past the 0.0035 to 0.0038 range, so an icon's scale reaches a bound within
    /// one frame, and only the x axis is compared against it.
    /// </summary>
    [SerializeField]
    private float _scaleSpeed = 2.0f;

    [SerializeField]
    private float _scaleMin = 0.0035f;

    [SerializeField]
    private float _scaleMax = 0.0038f;

    /// <summary>
    /// True from Start until the fade-in ends and again from the start of Transfer; while set,
    /// Update returns at once.
    /// </summary>
    private bool pause;
    /// <summary>
    /// Index of the open slot, 0 to 3, or -1 when none is open, so at most one slot is open at a
    /// time.
    /// </summary>
    private int dropDown;
    private Room.ActionCallback
        proceedAction;
    private Room.ActionCallback
        receedAction;
    /// <summary>
    /// Icons from the last UpdateIcons call; Update reads the action icon type from it only to
    /// choose the click sound.
    /// </summary>
    private Room.Icon[] icons;

    /// <summary>
    /// Callbacks by [slot, action], four slots by two actions; a null entry makes a click on that
    /// action icon do nothing.
    /// </summary>
    private Room.ActionCallback[,] actionCallbacks
        = new Room.ActionCallback[4, 2];

    // room.cs is waiting for this
    public static LocationController Instance { get { return instance; } }
    public static string CurrentLocation { get; private set; }

    private static LocationController instance;

    public void UpdateMenuButtons(bool deckManager, bool map)
    {
        _proceedObject.transform.parent.FindChild("Map").gameObject.SetActive(map);
        _proceedObject.transform.parent.FindChild("Deck Manager").gameObject.SetActive(deckManager);
    }

    public void UpdateMenuAttension(bool deckManager, bool map)
    {
        if (deckManager)
        {
            _proceedObject.transform.parent.FindChild("Deck Manager").GetComponent<AnimationStarter>().Play("SmallIconAttention");
        }
        else
        {
            _proceedObject.transform.parent.FindChild("Deck Manager").GetComponent<AnimationStarter>().Stop();
        }

        if (map)
        {
            _proceedObject.transform.parent.FindChild("Map").GetComponent<AnimationStarter>().Play("SmallIconAttention");
        }
        else
        {
            _proceedObject.transform.parent.FindChild("Map").GetComponent<AnimationStarter>().Stop();
        }
    }

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Linear search of _voiceSettings; an unknown name is not an error but logs a warning and
    /// yields Neutral, the same as the field default.
    /// </summary>
    public Conversation.TalkSize GetVoice(string name)
    {
        foreach (var voice in _voiceSettings)
        {
            if (voice.Name == name)
            {
                return voice.VoiceSize;
            }
        }
        Debug.LogWarning("Couldn't find " + name + " in voice settings, falling back on neutral voice!");
        return Conversation.TalkSize.Neutral;
    }

    /// <summary>
    /// Starts with input paused and the arrows and all four slots hidden, so nothing shows until
    /// UpdateArrows and UpdateIcons supply content.
    /// </summary>
    private void Start()
    {
        dropDown = -1;

        pause = true;

        _proceedObject.SetActive(false);
        _receedObject.SetActive(false);

        Camera.main.GetComponent<CameraFader>().FadeIn(delegate()
        {
            pause = false;
        });

        for (var i = 0; i < 4; ++i)
        {
            _characterObjects[i].SetActive(false);
        }
    }

    /// <summary>
    /// Copies each slot's icon into the scene and caches its action callbacks for Update; icons
    /// needs at least four entries, and each shown slot's Actions at least two.
    /// </summary>
    public void UpdateIcons(Room.Icon[] icons)
    {
        this.icons = icons;

        for (var i = 0; i < 4; ++i)
        {
            // A null entry or ECharacter.Null hides the whole slot, action icons included.
            if (icons[i] == null
                || icons[i].CharacterIcon == ECharacter.Null)
            {
                _characterObjects[i].SetActive(false);
            }
            else
            {
                var characterObject = _characterObjects[i].transform.FindChild("Character Icon");

                _characterObjects[i].SetActive(true);

                // The enum value is used directly as the sprite frame index, so the enum order
                // must match the frame order.
                characterObject.GetComponent<StaticSprite>().CurrentFrame = (int)icons[i].CharacterIcon;

                // Highlight bit Self marks the character icon; Action1 and Action2 mark action icons
                // 1 and 2.
                if ((icons[i].HighlightMask & (byte)Room.Icon.EHighlight.Self) != 0)
                {
                    characterObject.GetComponent<AnimationStarter>().Play("IconAttention");
                }
                else
                {
                    characterObject.GetComponent<AnimationStarter>().Stop();
                }

                for (var id = 0; id < actionCallbacks.GetLength(1); ++id)
                {
                    var functionObject = _characterObjects[i].transform.FindChild("Function Icon " + (id + 1)).gameObject;
                    if (icons[i].Actions[id] == null
                        || icons[i].Actions[id].Icon == EAction.Null)
                    {
                        actionCallbacks[i, id] = null;
                        functionObject.SetActive(false);
                    }
                    else
                    {
                        actionCallbacks[i, id] = icons[i].Actions[id].Callback;

                        functionObject.SetActive(true);

                        _characterObjects[i].transform.FindChild("Function Icon " + (id + 1)).GetComponent<StaticSprite>().CurrentFrame = (int)icons[i].Actions[id].Icon;

                        var mask = id == 0 ? (byte)Room.Icon.EHighlight.Action1 : (byte)Room.Icon.EHighlight.Action2;

                        if ((icons[i].HighlightMask & mask) != 0)
                        {
                            functionObject.GetComponent<AnimationStarter>().Play("IconAttention");
                        }
                        else
                        {
                            functionObject.GetComponent<AnimationStarter>().Stop();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stores both arrow callbacks and shows an arrow only when its callback is non-null; the
    /// attention flags are applied even to a hidden arrow.
    /// </summary>
    public void UpdateArrows(Room.ActionCallback proceed, Room.ActionCallback receed, bool attentionProceed, bool attentionReceed)
    {
        proceedAction = proceed;
        receedAction = receed;

        _proceedObject.SetActive(proceed != null);
        _receedObject.SetActive(receed != null);

        if (attentionProceed)
        {
            _proceedObject.GetComponent<AnimationStarter>().Play("ArrowAttention");
        }
        else
        {
            _proceedObject.GetComponent<AnimationStarter>().Stop();
        }

        if (attentionReceed)
        {
            _receedObject.GetComponent<AnimationStarter>().Play("ArrowAttention");
        }
        else
        {
            _receedObject.GetComponent<AnimationStarter>().Stop();
        }
    }

    /// <summary>
    /// Each frame handles at most one click, then eases every slot's action icons toward the open
    /// or closed layout; a handled Escape or action-icon click returns early and skips that frame's
    /// animation.
    /// </summary>
    private void Update()
    {
        if (pause)
        {
            return;
        }
        if (ScreenTutorial.IsActive)
        {
            return;
        }

        // don't want to destroy your save file, huh?
        if (!Room.IsInConversation && Input.GetKeyDown(KeyCode.Escape))
        {
            Sounds.Play("Misc_Menu_Forward");
            StartCoroutine(Transfer("Map"));
            // StartCoroutine has already run Transfer up to its first yield, so pause is set and
            // the fade-out has begun before this save, and the new scene loads only after the fade
            // ends.
            Services.Save();
            return;
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                Bounce.BounceThis(hit.collider.gameObject);

                if (hit.collider.gameObject.name.Contains("Character Icon"))
                {
                    // Takes the single character at index 15 of the slot root's name as a 1-based
                    // digit, so a '3' there gives slot 2; a shorter name or a non-digit there
                    // makes the parse throw.
                    int slot = int.Parse(hit.collider.transform.parent.name.Substring(15, 1)) - 1;

                    // Clicking the open slot closes it; clicking any other slot opens that one
                    // instead.
                    if (dropDown == slot)
                    {
                        Sounds.Play("Misc_Menu_Back");
                        Sounds.Play("Location_Icon_Woosh", 0.25f, 0.2f);
                        dropDown = -1;
                    }
                    else
                    {
                        Sounds.Play("Misc_Menu_Forward");
                        Sounds.Play("Location_Icon_Woosh", 0.25f, 0.2f);
                        dropDown = slot;
                    }
                }
                else if (hit.collider.gameObject.name.Contains("Function Icon"))
                {
                    // "Function Icon " is 14 characters long, so index 14 holds the icon's number
                    // and "Function Icon 2" gives action 1.
                    var action = int.Parse(hit.collider.gameObject.name.Substring(14, 1)) - 1;
                    // Only the open slot's icons act; those of a slot that was just closed or
                    // switched away from are still sliding back and do nothing.
                    var slot = int.Parse(hit.collider.transform.parent.name.Substring(15, 1)) - 1;
                    // A slot action cleared by UpdateIcons has a null callback, so its click falls
                    // through with only the bounce.
                    if (slot == dropDown && actionCallbacks[dropDown, action] != null)
                    {
                        var icon = icons[dropDown].Actions[action].Icon;

                        switch (icon)
                        {
                            case EAction.Battle:
                                Sounds.Play("Location_Battle_Icon_Click", 0.9f);
                                break;
                            default:
                                Sounds.Play("Misc_Menu_Forward");
                                break;
                        }

                        // The callback runs after the sound, and the return skips this frame's
                        // icon animation.
                        actionCallbacks[dropDown, action]();
                        return;
                    }
                }
                else
                {
                    switch (hit.collider.gameObject.name)
                    {
                        case "Proceed":
                            {
                                Sounds.Play("Location_Forward_Arrow");
                                if (proceedAction != null)
                                {
                                    proceedAction();
                                }
                                break;
                            }
                        case "Receed":
                            {
                                Sounds.Play("Location_Backward_Arrow");
                                if (receedAction != null)
                                {
                                    receedAction();
                                }
                                break;
                            }
                        case "Deck Manager":
                            {
                                Sounds.Play("Misc_Menu_Forward");
                                DeckManagerController.ReturnScene = Application.loadedLevelName;
                                StartCoroutine(Transfer("Deck Manager"));
                                break;
                            }
                        case "Map":
                            {
                                Sounds.Play("Misc_Menu_Forward");
                                StartCoroutine(Transfer("Map"));
                                // lazy hack
                                Services.Save();
                                break;
                            }
                    }
                }
            }
        }

        // Runs on every unpaused frame whether or not a click happened, and covers all four slots
        // and both of their action icons.
        for (var i = 0; i < 4; ++i)
        {
            var characterObject = _characterObjects[i];
            var functionObjects = new GameObject[]
            {
                characterObject.transform.FindChild("Function Icon 1").gameObject,
                characterObject.transform.FindChild("Function Icon 2").gameObject
            };

            if (i == dropDown)
            {
                for (var id = 0; id < functionObjects.Length; ++id)
                {
                    var startPos = functionObjects[id].transform.position;
                    // Open layout: action 1 sits 2.5 units left of the slot root and action 2 sits
                    // 2.5 units right, both 5 units lower in y.
                    var targetPos = _characterObjects[i].transform.position
                        + new Vector3(id == 0 ? -2.5f : 2.5f, -5.0f, 0.0f);

                    if (targetPos == startPos)
                    {
                        continue;
                    }

                    var toMove = targetPos - startPos;
                    var movement = toMove.normalized * Time.deltaTime * _moveSpeed;

                    // Steps _moveSpeed * deltaTime along the direction to the target and snaps
                    // when the step would overshoot; with speed 1 and a 0.02 s frame the step is
                    // 0.02, so an icon 0.015 away lands exactly on its target.
                    if (movement.sqrMagnitude > toMove.sqrMagnitude)
                    {
                        startPos = targetPos;
                    }
                    else
                    {
                        startPos += movement;
                    }

                    functionObjects[id].transform.position = startPos;

                    functionObjects[id].transform.localScale += new Vector3(_scaleSpeed, _scaleSpeed, _scaleSpeed) * Time.deltaTime;
                    if (functionObjects[id].transform.localScale.x > _scaleMax)
                    {
                        functionObjects[id].transform.localScale = new Vector3(_scaleMax, _scaleMax, _scaleMax);
                    }
                }
            }
            else
            {
                for (var id = 0; id < functionObjects.Length; ++id)
                {
                    var startPos = functionObjects[id].transform.position;
                    // Closed layout: both icons gather at the slot root offset by 0.45 in z,
                    // shrinking toward _scaleMin.
                    var targetPos = characterObject.transform.position
                        + new Vector3(0.0f, 0.0f, 0.45f);

                    if (targetPos == startPos)
                    {
                        continue;
                    }

                    var toMove = targetPos - startPos;
                    var movement = toMove.normalized * Time.deltaTime * _moveSpeed;

                    if (movement.sqrMagnitude > toMove.sqrMagnitude)
                    {
                        startPos = targetPos;
                    }
                    else
                    {
                        startPos += movement;
                    }

                    functionObjects[id].transform.position = startPos;

                    functionObjects[id].transform.localScale -= new Vector3(_scaleSpeed, _scaleSpeed, _scaleSpeed) * Time.deltaTime;
                    if (functionObjects[id].transform.localScale.x < _scaleMin)
                    {
                        functionObjects[id].transform.localScale = new Vector3(_scaleMin, _scaleMin, _scaleMin);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Blocks input, fades the camera out, waits for the fader's callback and then loads the named
    /// scene; "Deck Select" alone uses OnlyCameraFadeOut.
    /// </summary>
    public IEnumerator Transfer(string location)
    {
        pause = true;

        var isFading = true;

        if (location == "Deck Select")
        {
            Camera.main.GetComponent<CameraFader>().OnlyCameraFadeOut(
                delegate()
                {
                    isFading = false;
                });
        }
        else
        {
            Camera.main.GetComponent<CameraFader>().FadeOut(
                delegate()
                {
                    isFading = false;
                });
        }


        // Polls once per frame, so the scene load waits as long as the fader takes to invoke the
        // callback.
        while (isFading)
        {
            yield return null;
        }

        Services.LoadLevel(location);
    }
}
