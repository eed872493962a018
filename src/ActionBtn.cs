/*
 * Gives a sprite a button's press feedback and click action: pressing shrinks it or shows the
 * actived sprite, leaving or releasing restores the scale captured in Start, and a release over
 * the button plays sfxButton and then loads levelName or sends methodname to targetobject. With
 * dontreturnnormalstate set it works as a toggle that swaps sprites on each completed click
 * instead of on press.
 */
using System;
using UnityEngine;

public class ActionBtn : MonoBehaviour
{
    public Sprite normal;
    public Sprite actived;
    public bool dontreturnnormalstate;
    public string levelName;
    public GameObject targetobject;
    public string methodname;
    public AudioClip sfxButton;
    private SpriteRenderer spriteRenderer;
    private Vector3 initialscale;
    /// <summary>
    /// Toggle state for dontreturnnormalstate; it starts false, so the first completed click shows
    /// normal and the next one shows actived.
    /// </summary>
    private Boolean currentimage;
    private Boolean ready;

    void Start()
    {
        // Every sprite swap below goes through this cast, so the object needs a SpriteRenderer as
        // its renderer.
        spriteRenderer = renderer as SpriteRenderer;
        initialscale = transform.localScale;
    }

    void OnMouseDown()
    {
        if (actived != null)
        {
            if (dontreturnnormalstate)
            {
                DontReturnToNormalState();
            }
            else {
                spriteRenderer.sprite = actived;
            }
        }
        else {
            // Dividing by 1.1 shrinks the button by about 9 percent, for example scale 1 becomes
            // about 0.909; release and exit go back to initialscale rather than multiplying by
            // 1.1.
            transform.localScale = new Vector3(transform.localScale.x/1.1f, transform.localScale.y/1.1f, transform.localScale.z/1.1f);
        }
    }

    void PlaySound()
    {
        if (sfxButton != null)
        {
            AudioSource.PlayClipAtPoint(sfxButton, transform.position);
        }
    }

    void DontReturnToNormalState()
    {
        transform.localScale = new Vector3(transform.localScale.x/1.1f, transform.localScale.y/1.1f, transform.localScale.z/1.1f);
    }

    void DontReturnToNormalStateUp()
    {
        transform.localScale = initialscale;
        if (normal != null && currentimage == true)
        {
            spriteRenderer.sprite = actived;
            currentimage = !currentimage;
        }
        else if (actived != null && currentimage == false)
        {
            spriteRenderer.sprite = normal;
            currentimage = !currentimage;
        }
        PlaySound();
    }

    void DontReturnToNormalStateOut()
    {
        transform.localScale = initialscale;
    }

    void OnMouseUpAsButton()
    {
        if (normal != null)
        {
            if (dontreturnnormalstate)
            {
                DontReturnToNormalStateUp();
            }
            else {
                spriteRenderer.sprite = normal;
                transform.localScale = initialscale;
                PlaySound();
            }
        }
        else {
            transform.localScale = initialscale;
            PlaySound();
        }
        // This runs after the visual reset, and a nonempty levelName takes priority over
        // targetobject.
        if (levelName != string.Empty)
        {
            PlaySound();
            Application.LoadLevel(levelName);
        }
        else if (targetobject != null)
        {
            PlaySound();
            targetobject.SendMessage(methodname);
        }
    }

    void OnMouseExit()
    {
        if (normal != null)
        {
            if (dontreturnnormalstate)
            {
                DontReturnToNormalStateOut();
            }
            else {
                spriteRenderer.sprite = normal;
                transform.localScale = initialscale;
            }
        }
        else {
            transform.localScale = initialscale;
        }
    }

}
