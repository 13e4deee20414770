using System.Collections;
using UnityEngine;

/// <summary>
/// The dialogue box that Room drives: a box, the speaker's portrait and name plate, the line, a
/// think bubble and the Yes/No buttons.
/// </summary>
public class ConversationContainer : MonoBehaviour {
    public StaticSprite Actor;
    public MeshText Name;
    public MeshText Text;
    public GameObject ThinkBubble;
    public StaticSprite ThinkBubbleIcon;
    public GameObject Yes;
    public GameObject No;

    [SerializeField]
    private GameObject _box;
    [SerializeField]
    private float _fadeTime = 0.2f;

    public void Hide() {
        _box.SetActive(false);
        Actor.gameObject.SetActive(false);
        Actor.GetComponent<MeshRenderer>().enabled = false;
        Name.gameObject.SetActive(false);
        Text.gameObject.SetActive(false);
        ThinkBubble.SetActive(false);
        Yes.SetActive(false);
        No.SetActive(false);
    }

    /// <summary>
    /// The plate stays hidden until ShowName, so the previous speaker's name never shows with the
    /// new portrait.
    /// </summary>
    public void HideName() { Name.gameObject.SetActive(false); }

    /// <summary>
    /// An empty name (a "HIDE" speaker) keeps the plate hidden.
    /// </summary>
    public void ShowName() { Name.gameObject.SetActive(Name.Text != string.Empty); }

    public IEnumerator FadeIn() {
        _box.SetActive(true);
        Actor.gameObject.SetActive(true);
        float time = 0f;
        while (time < _fadeTime) {
            yield return null;
            time += Time.deltaTime;
        }
    }
}
